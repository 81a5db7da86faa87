using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    public class CustomerDemandCommentMap : IEntityTypeConfiguration<CustomerDemandComment>
    {
        /// <summary>
        /// CreateDate gets no database default from this map, so an unset value is saved as the
        /// entity holds it. CustomerDemandId and UserId are mapped only as columns.
        /// </summary>
        public void Configure(EntityTypeBuilder<CustomerDemandComment> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);

            // Table & Column Mappings
            builder.ToTable("CustomerDemandComments", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.CustomerDemandId).HasColumnName("CustomerDemandId");
            builder.Property(t => t.Comment).HasColumnName("Comment");
            builder.Property(t => t.UserId).HasColumnName("UserId");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
        }
    }
}
