using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerMap : IEntityTypeConfiguration<Customer>
    {
        /// <summary>
        /// IsActive and DeletedOn are plain columns. No query filter is set here, so inactive or
        /// deleted customers are returned unless a query excludes them.
        /// </summary>
        public void Configure(EntityTypeBuilder<Customer> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("Customers", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.IsActive).HasColumnName("IsActive");
            builder.Property(t => t.DeletedOn).HasColumnName("DeletedOn");
        }
    }
}
