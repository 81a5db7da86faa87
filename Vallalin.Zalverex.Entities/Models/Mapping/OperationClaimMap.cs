using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    /// <summary>
    /// Maps OperationClaim to Zalverex.OperationClaims. UserId is a non-nullable int, so a claim
    /// saved without setting it stores 0.
    /// </summary>
    public class OperationClaimMap : IEntityTypeConfiguration<OperationClaim>
    {
        public void Configure(EntityTypeBuilder<OperationClaim> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("OperationClaims", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.UserId).HasColumnName("UserId");
            builder.Property(t => t.OperationTitle).HasColumnName("OperationTitle");
        }
    }
}
