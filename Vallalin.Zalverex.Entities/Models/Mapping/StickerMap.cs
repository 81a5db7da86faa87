using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class StickerMap : IEntityTypeConfiguration<Sticker>
    {
        public void Configure(EntityTypeBuilder<Sticker> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Stickers", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.WorkOrderProductId).HasColumnName("WorkOrderProductId");
            // No is Int16 on the entity, so it holds -32768 to 32767; Amount is nullable while
            // WorkOrderProductId is required.
            builder.Property(t => t.No).HasColumnName("No");
            builder.Property(t => t.Amount).HasColumnName("Amount");
            builder.Property(t => t.BarcodeCode).HasColumnName("BarcodeCode");
        }
    }
}
