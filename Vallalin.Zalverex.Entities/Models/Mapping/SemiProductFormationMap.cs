namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class SemiProductFormationMap : IEntityTypeConfiguration<SemiProductFormation>
    {
        public void Configure(EntityTypeBuilder<SemiProductFormation> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            // The database generates Id on insert, so new entities leave it 0; the later
            // Property(Id) call adds the column name without undoing this.
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();
            // Table & Column Mappings
            builder.ToTable("SemiProductFormations", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            builder.Property(t => t.MixtureId).HasColumnName("MixtureId");
            builder.Property(t => t.Rate).HasColumnName("Rate");
        }
    }
}
