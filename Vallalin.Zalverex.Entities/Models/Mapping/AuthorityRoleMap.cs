using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class AuthorityRoleMap : IEntityTypeConfiguration<AuthorityRole>
    {
        /// <summary>
        /// Links an authority to a role by AuthorityId and RoleId. No relationship or unique index
        /// is configured, so this map does not prevent duplicate pairs.
        /// </summary>
        public void Configure(EntityTypeBuilder<AuthorityRole> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("AuthorityRoles", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.AuthorityId).HasColumnName("AuthorityId");
            builder.Property(t => t.RoleId).HasColumnName("RoleId");
        }
    }
}
