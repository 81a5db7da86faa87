/*
 * Entity Framework Core configuration for User, keyed on Id and stored in the Zalverex Users
 * table. The identity, name, contact, audit date and active-flag properties each map to a column
 * of the same name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class UserMap : IEntityTypeConfiguration<User>
    {
        public void Configure(EntityTypeBuilder<User> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Users", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.UserName).HasColumnName("UserName");
            builder.Property(t => t.Email).HasColumnName("Email");
            builder.Property(t => t.FirstName).HasColumnName("FirstName");
            builder.Property(t => t.LastName).HasColumnName("LastName");
            // These dates map directly to columns; nothing in this configuration fills them
            // automatically.
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.ModifiedDate).HasColumnName("ModifiedDate");
            builder.Property(t => t.IsActive).HasColumnName("IsActive");
        }
    }
}
