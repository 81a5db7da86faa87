using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerDemandsViewMap : IEntityTypeConfiguration<CustomerDemandsView>
    {
        /// <summary>
        /// Mapped with ToTable, so EF Core treats "CustomerDemandsView" like a table. Id must be
        /// unique per row, because tracked queries merge rows with equal Id into one instance.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerDemandsView> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Id values come from the rows themselves. EF never expects the database to generate
            // them.
            builder.Property(t => t.Id)
               .ValueGeneratedNever();

            // Table & Column Mappings
            builder.ToTable("CustomerDemandsView", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerCode).HasColumnName("CustomerCode");
            builder.Property(t => t.CompanyName).HasColumnName("CompanyName");
            builder.Property(t => t.SupportType).HasColumnName("SupportType");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.StatusTypeId).HasColumnName("StatusTypeId");
        }
    }
}
