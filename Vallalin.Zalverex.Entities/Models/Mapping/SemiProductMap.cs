using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SemiProductMap : IEntityTypeConfiguration<SemiProduct>
    {
        public void Configure(EntityTypeBuilder<SemiProduct> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("SemiProducts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Code).HasColumnName("Code");
            builder.Property(t => t.Name).HasColumnName("Name");
            builder.Property(t => t.Description).HasColumnName("Description");
            // MoldId is nullable, so a semi-product may have no mold; DisplayName is get-only and
            // has no column.
            builder.Property(t => t.MoldId).HasColumnName("MoldId");
        }
    }
}
