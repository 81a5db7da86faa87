using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class MachineMap : IEntityTypeConfiguration<Machine>
    {
        /// <summary>
        /// Id has no explicit value generation, unlike ComponentMap and EmployeeMap.
        /// EfWorkOrderProductDal joins Machines on this Id and reads Name.
        /// </summary>
        public void Configure(EntityTypeBuilder<Machine> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Machines", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Name).HasColumnName("Name");
            builder.Property(t => t.Code).HasColumnName("Code");
            builder.Property(t => t.Power).HasColumnName("Power");
            builder.Property(t => t.Date).HasColumnName("Date");
            builder.Property(t => t.Type).HasColumnName("Type");
        }
    }
}
