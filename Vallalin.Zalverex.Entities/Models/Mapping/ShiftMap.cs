using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class ShiftMap : IEntityTypeConfiguration<Shift>
    {
        public void Configure(EntityTypeBuilder<Shift> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Shifts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Name).HasColumnName("Name");
            // StartTime and FinishTime are nullable TimeSpans with no date part; either may be
            // null, and nothing here orders one before the other.
            builder.Property(t => t.StartTime).HasColumnName("StartTime");
            builder.Property(t => t.FinishTime).HasColumnName("FinishTime");
            builder.Property(t => t.Status).HasColumnName("Status");
        }
    }
}
