using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerDemandMap : IEntityTypeConfiguration<CustomerDemand>
    {
        /// <summary>
        /// CustomerId, SupportTypeId and StatusTypeId are mapped only as columns. No relationships
        /// or allowed StatusTypeId values are configured here.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerDemand> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("CustomerDemands", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerId).HasColumnName("CustomerId");
            builder.Property(t => t.SupportTypeId).HasColumnName("SupportTypeId");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.StatusTypeId).HasColumnName("StatusTypeId");
        }
    }
}
