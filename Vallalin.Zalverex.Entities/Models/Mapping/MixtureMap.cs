using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class MixtureMap : IEntityTypeConfiguration<Mixture>
    {
        /// <summary>
        /// Code and Name are mapped without length limits, required flags or a unique index. Id has
        /// no explicit value generation.
        /// </summary>
        public void Configure(EntityTypeBuilder<Mixture> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Mixtures", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.Code).HasColumnName("Code");
            builder.Property(t => t.Name).HasColumnName("Name");
        }
    }
}
