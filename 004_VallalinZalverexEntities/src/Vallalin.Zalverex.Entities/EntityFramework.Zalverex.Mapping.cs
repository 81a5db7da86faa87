namespace Vallalin.Zalverex.Entities.Models.Mapping
{
    using System.Data.Entity.ModelConfiguration;
    
    public class WorkOrderProductMap : EntityTypeConfiguration<WorkOrderProduct>
    {
        public WorkOrderProductMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);

            // Table & Column Mappings
            this.ToTable("WorkOrderProducts", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.ActualAmount).HasColumnName("ActualAmount");
            this.Property(t => t.CreateDate).HasColumnName("CreateDate");
            this.Property(t => t.CreateUserId).HasColumnName("CreateUserId");
            this.Property(t => t.PlannedAmount).HasColumnName("PlannedAmount");
            this.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            this.Property(t => t.WorkOrderId).HasColumnName("WorkOrderId");
        }
    }

    public class EmployeeMap : EntityTypeConfiguration<Employee>
    {
        public EmployeeMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
            // Table & Column Mappings
            this.ToTable("Employees", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.Surname).HasColumnName("Surname");
            this.Property(t => t.Name).HasColumnName("Name");
            this.Property(t => t.Status).HasColumnName("Status");
        }
    }

    public class ComponentMap : EntityTypeConfiguration<Component>
    {
        public ComponentMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
            // Table & Column Mappings
            this.ToTable("Components", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.Code).HasColumnName("Code");
            this.Property(t => t.Name).HasColumnName("Name");
        }
    }

    public class MachineSemiProductMap : EntityTypeConfiguration<MachineSemiProduct>
    {
        public MachineSemiProductMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);

            // Table & Column Mappings
            this.ToTable("MachineSemiProducts", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.MachineId).HasColumnName("MachineId");
            this.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
        }
    }

    public class SemiProductFormationMap : EntityTypeConfiguration<SemiProductFormation>
    {
        public SemiProductFormationMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
            // Table & Column Mappings
            this.ToTable("SemiProductFormations", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            this.Property(t => t.MixtureId).HasColumnName("MixtureId");
            this.Property(t => t.Rate).HasColumnName("Rate");
        }
    }

    public class SemiProductDetailMap : EntityTypeConfiguration<SemiProductDetail>
    {
        public SemiProductDetailMap()
        {
            // Primary Key
            this.HasKey(t => t.Id);
            this.Property(t => t.Id)
                .HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.None);

            // Table & Column Mappings
            this.ToTable("SemiProductDetails", "Zalverex");
            this.Property(t => t.Id).HasColumnName("Id");
            this.Property(t => t.PieceWeightCode).HasColumnName("PieceWeightCode");
            this.Property(t => t.SemiProductId).HasColumnName("SemiProductId");
            this.Property(t => t.ShiftMaxPiece).HasColumnName("ShiftMaxPiece");
            this.Property(t => t.ShiftMaxWeight).HasColumnName("ShiftMaxWeight");
        }
    }
}
