/*
 * Entity Framework Core configuration mapping SubscriptionDemand to the SubscriptionDemands table
 * in the Zalverex schema, keyed on Id. Column names are spelled out explicitly, so the database
 * columns stay fixed even if property names change.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SubscriptionDemandMap : IEntityTypeConfiguration<SubscriptionDemand>
    {
        public void Configure(EntityTypeBuilder<SubscriptionDemand> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("SubscriptionDemands", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerId).HasColumnName("CustomerId");
            builder.Property(t => t.SubscriptionTypeId).HasColumnName("SubscriptionTypeId");
            builder.Property(t => t.UserId).HasColumnName("UserId");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.Status).HasColumnName("Status");
        }
    }
}
