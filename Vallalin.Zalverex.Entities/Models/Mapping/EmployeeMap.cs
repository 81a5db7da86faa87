namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class EmployeeMap : IEntityTypeConfiguration<Employee>
    {
        public void Configure(EntityTypeBuilder<Employee> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            // Id is generated on insert, as in ComponentMap. Status gets no value conversion here,
            // so it is stored in the type the entity declares.
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();
            // Table & Column Mappings
            builder.ToTable("Employees", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Surname).HasColumnName("Surname");
            builder.Property(t => t.Name).HasColumnName("Name");
            builder.Property(t => t.Status).HasColumnName("Status");
        }
    }
}
