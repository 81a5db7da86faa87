/*
 * Entity Framework Core configuration for SubscriptionType. It keys on Id, stores rows in the
 * Zalverex SubscriptionTypes table, and binds Id and MonthMultiplier to columns of the same name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SubscriptionTypeMap : IEntityTypeConfiguration<SubscriptionType>
    {
        public void Configure(EntityTypeBuilder<SubscriptionType> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("SubscriptionTypes", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.MonthMultiplier).HasColumnName("MonthMultiplier");
        }
    }
}
