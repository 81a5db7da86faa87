using System.Data.Entity.ModelConfiguration;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class SubscriptionDemandMap : EntityTypeConfiguration<SubscriptionDemand>
    {
        public SubscriptionDemandMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            // Table & Column Mappings
            this.ToTable("SubscriptionDemands", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.CustomerId).HasColumnName("CustomerId");
            this.Property(t => t.SubscriptionTypeId).HasColumnName("SubscriptionTypeId");
            this.Property(t => t.UserId).HasColumnName("UserId");
            this.Property(t => t.CreateDate).HasColumnName("CreateDate");
            this.Property(t => t.Status).HasColumnName("Status");
        }
    }
}
