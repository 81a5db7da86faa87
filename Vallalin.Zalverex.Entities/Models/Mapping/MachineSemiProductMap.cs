namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class MachineSemiProductMap : IEntityTypeConfiguration<MachineSemiProduct>
    {
        public void Configure(EntityTypeBuilder<MachineSemiProduct> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            // Id is generated on insert. MachineId and SemiProductId have no unique index here, so
            // the same pair can be stored more than once.
            builder.Property(t => t.Id)
                .ValueGeneratedOnAdd();

            // Table & Column Mappings
            builder.ToTable("MachineSemiProducts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.MachineId).HasColumnName("MachineId");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
        }
    }
}
