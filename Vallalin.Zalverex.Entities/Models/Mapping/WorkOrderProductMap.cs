namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    
    public class WorkOrderProductMap : IEntityTypeConfiguration<WorkOrderProduct>
    {
        public void Configure(EntityTypeBuilder<WorkOrderProduct> builder)
        {
            // Primary Key
            builder.HasKey(t => t.Id);
            // Never database-generated: callers assign Id before insert, and an unset Id is sent
            // as 0.
            builder.Property(t => t.Id)
                .ValueGeneratedNever();

            // Table & Column Mappings
            builder.ToTable("WorkOrderProducts", "Zalverex");
            builder.Property(t => t.Id).HasColumnName("Id");
            builder.Property(t => t.ActualAmount).HasColumnName("ActualAmount");
            builder.Property(t => t.CreateDate).HasColumnName("CreateDate");
            builder.Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            builder.Property(t => t.PlannedAmount).HasColumnName("PlannedAmount");
            builder.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            // WasteAmount, StopTime, WasteTypeId and StopTypeId are not listed but still map by
            // convention; this ToTable overrides the entity's Table attribute.
            builder.Property(t => t.WorkOrderId).HasColumnName("WorkOrderId");
        }
    }
}
