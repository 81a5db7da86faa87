using System.Data.Entity.ModelConfiguration;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SubscriptionTypeMap : EntityTypeConfiguration<SubscriptionType>
    {
        public SubscriptionTypeMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("SubscriptionTypes", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.MonthMultiplier).HasColumnName("MonthMultiplier");
        }
    }
}
