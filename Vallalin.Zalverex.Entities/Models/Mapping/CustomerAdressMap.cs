using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerAdressMap : IEntityTypeConfiguration<CustomerAddress>
    {
        /// <summary>
        /// IsActive is only a mapped column. No query filter is set here, so inactive addresses are
        /// returned unless a query excludes them.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerAddress> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("CustomerAddresses", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerId).HasColumnName("CustomerId");
            builder.Property(t => t.CountryId).HasColumnName("CountryId");
            builder.Property(t => t.CityId).HasColumnName("CityId");
            builder.Property(t => t.DistrictId).HasColumnName("DistrictId");
            builder.Property(t => t.Address).HasColumnName("Address");
            builder.Property(t => t.IsActive).HasColumnName("IsActive");
        }
    }
}
