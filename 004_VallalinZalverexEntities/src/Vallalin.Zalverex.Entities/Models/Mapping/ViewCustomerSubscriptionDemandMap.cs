using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class ViewCustomerSubscriptionDemandMap : EntityTypeConfiguration<ViewCustomerSubscriptionDemand>
    {
        public ViewCustomerSubscriptionDemandMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);

            this.Property(t => t.Id)
               .HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);

            // Table & Column Mappings
            this.ToTable("CustomerSubscriptionDemands", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.CustomerCode).HasColumnName("CustomerCode");
            this.Property(t => t.CompanyName).HasColumnName("CompanyName");
            this.Property(t => t.CreateDate).HasColumnName("CreateDate");
            this.Property(t => t.SubscriptionType).HasColumnName("SubscriptionType");
        }
    }
}
