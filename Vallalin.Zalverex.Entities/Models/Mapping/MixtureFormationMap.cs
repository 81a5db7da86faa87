using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class MixtureFormationMap : IEntityTypeConfiguration<MixtureFormation>
    {
        /// <summary>
        /// Each row ties MixId to a ComponentId with a Rate. No range, total or unique pair is
        /// enforced for these in this map.
        /// </summary>
        public void Configure(EntityTypeBuilder<MixtureFormation> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("MixtureFormations", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.MixId).HasColumnName("MixId");
            builder.Property(t => t.ComponentId).HasColumnName("ComponentId");
            builder.Property(t => t.Rate).HasColumnName("Rate");
        }
    }
}
