using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerSubscriptionMap : IEntityTypeConfiguration<CustomerSubscription>
    {
        /// <summary>
        /// StartDate, FinishDate and IsActive are stored as given. This map enforces no ordering of
        /// the two dates and no link between IsActive and the dates.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerSubscription> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("CustomerSubscriptions", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerId).HasColumnName("CustomerId");
            builder.Property(t => t.SubscriptionTypeId).HasColumnName("SubscriptionTypeId");
            builder.Property(t => t.StartDate).HasColumnName("StartDate");
            builder.Property(t => t.FinishDate).HasColumnName("FinishDate");
            builder.Property(t => t.IsActive).HasColumnName("IsActive");
        }
    }
}
