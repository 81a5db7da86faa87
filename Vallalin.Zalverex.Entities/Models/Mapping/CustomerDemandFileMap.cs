using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerDemandFileMap : IEntityTypeConfiguration<CustomerDemandFile>
    {
        /// <summary>
        /// Only the FilePath string is stored per file. Nothing in this map checks that the path
        /// exists.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerDemandFile> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("CustomerDemandFiles", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerDemandId).HasColumnName("CustomerDemandId");
            builder.Property(t => t.FilePath).HasColumnName("FilePath");
        }
    }
}
