using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class AuthorityMap : IEntityTypeConfiguration<Authority>
    {
        /// <summary>
        /// No value generation is set for Id, so EF Core conventions decide whether the database
        /// generates it. ComponentMap and EmployeeMap set this explicitly.
        /// </summary>
        public void Configure(EntityTypeBuilder<Authority> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Authorities", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.AuthorityName).HasColumnName("AuthorityName");
        }
    }
}
