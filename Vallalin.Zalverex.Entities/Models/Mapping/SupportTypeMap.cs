/*
 * Entity Framework Core configuration for SupportType in the Zalverex SupportTypes table, keyed on
 * Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SupportTypeMap : IEntityTypeConfiguration<SupportType>
    {
        public void Configure(EntityTypeBuilder<SupportType> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Properties
            builder.Property(t => t.SupportType1)
                .HasMaxLength(100);

            // Table & Column Mappings
            builder.ToTable("SupportTypes", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            // The property SupportType1 maps to the SupportType column, which is limited to 100
            // characters by the setting above.
            builder.Property(t => t.SupportType1).HasColumnName("SupportType");
        }
    }
}
