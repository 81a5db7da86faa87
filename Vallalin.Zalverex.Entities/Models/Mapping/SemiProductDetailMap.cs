namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class SemiProductDetailMap : IEntityTypeConfiguration<SemiProductDetail>
    {
        public void Configure(EntityTypeBuilder<SemiProductDetail> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            // Id is configured twice, here and below; both calls reach the same property builder,
            // so the settings combine. The database assigns Id on insert.
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();

            // Table & Column Mappings
            builder.ToTable("SemiProductDetails", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.PieceWeightCode).HasColumnName("PieceWeightCode");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            builder.Property(t => t.ShiftMaxPiece).HasColumnName("ShiftMaxPiece");
            // MoldCellAmount is absent yet still mapped by convention to a same-named column.
            builder.Property(t => t.ShiftMaxWeight).HasColumnName("ShiftMaxWeight");
        }
    }
}
