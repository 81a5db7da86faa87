namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class ComponentMap : IEntityTypeConfiguration<Component>
    {
        public void Configure(EntityTypeBuilder<Component> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            // Id is generated on insert. Leave it at its default when adding a Component; the
            // generated value is set after SaveChanges.
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();
            // Table & Column Mappings
            builder.ToTable("Components", "Zalverex");
            // This configures the same Id property again; the ValueGeneratedOnAdd and
            // HasColumnName settings combine.
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Code).HasColumnName("Code");
            builder.Property(t => t.Name).HasColumnName("Name");
        }
    }
}
