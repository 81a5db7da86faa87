using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class AuthorityUserMap : IEntityTypeConfiguration<AuthorityUser>
    {
        /// <summary>
        /// Links an authority to a user by AuthorityId and UserId. No relationship or unique index
        /// is configured, so this map does not prevent duplicate pairs.
        /// </summary>
        public void Configure(EntityTypeBuilder<AuthorityUser> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("AuthorityUsers", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.AuthorityId).HasColumnName("AuthorityId");
            builder.Property(t => t.UserId).HasColumnName("UserId");
        }
    }
}
