/*
 * Entity Framework Core configuration for ViewCustomerSubscriptionDemand, reading from
 * CustomerSubscriptionDemands in the Zalverex schema with explicitly named columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class ViewCustomerSubscriptionDemandMap : IEntityTypeConfiguration<ViewCustomerSubscriptionDemand>
    {
        public void Configure(EntityTypeBuilder<ViewCustomerSubscriptionDemand> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Marks Id as never database-generated, so any insert must supply it. Without this, an
            // int key would follow the convention of being generated on add.
            builder.Property(t => t.Id)
               .ValueGeneratedNever();

            // Table & Column Mappings
            builder.ToTable("CustomerSubscriptionDemands", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerCode).HasColumnName("CustomerCode");
            builder.Property(t => t.CompanyName).HasColumnName("CompanyName");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.SubscriptionType).HasColumnName("SubscriptionType");
        }
    }
}
