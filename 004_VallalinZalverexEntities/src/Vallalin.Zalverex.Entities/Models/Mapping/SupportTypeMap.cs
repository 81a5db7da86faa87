using System.Data.Entity.ModelConfiguration;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SupportTypeMap : EntityTypeConfiguration<SupportType>
    {
        public SupportTypeMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Properties
            this.Property(t => t.SupportType1)
                .HasMaxLength(100);

            // Table & Column Mappings
            this.ToTable("SupportTypes", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.SupportType1).HasColumnName("SupportType");
        }
    }
}
