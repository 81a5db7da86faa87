using Vallalin.Zalverex.Entities.Models;
using System.Data.Entity;
using Vallalin.Zalverex.Entities.Models.Mapping;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public partial class ZalverexContext : DbContext
    {
        static ZalverexContext()
        {
            Database.SetInitializer<ZalverexContext>(null);
        }

        public ZalverexContext()
            : base("Name=ZalverexContext")
        {
        }

        public virtual DbSet<Authority> Authorities { get; set; }
        public virtual DbSet<AuthorityRole> AuthorityRoles { get; set; }
        public virtual DbSet<AuthorityUser> AuthorityUsers { get; set; }
        public virtual DbSet<City> Cities { get; set; }
        public virtual DbSet<CorporateCustomer> CorporateCustomers { get; set; }
        public virtual DbSet<Country> Countries { get; set; }
        public virtual DbSet<Currency> Currencies { get; set; }
        public virtual DbSet<CustomerAddress> CustomerAddresses { get; set; }
        public virtual DbSet<CustomerDemandComment> CustomerDemandComments { get; set; }
        public virtual DbSet<CustomerDemandFile> CustomerDemandFiles { get; set; }
        public virtual DbSet<CustomerDemand> CustomerDemands { get; set; }
        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<CustomerSubscription> CustomerSubscriptions { get; set; }
        public virtual DbSet<CustomerTelephone> CustomerTelephones { get; set; }
        public virtual DbSet<District> Districts { get; set; }
        public virtual DbSet<InduvidualCustomer> InduvidualCustomers { get; set; }
        public virtual DbSet<OperationClaim> OperationClaims { get; set; }
        public virtual DbSet<Password> Passwords { get; set; }
        public virtual DbSet<ProductDetail> ProductDetails { get; set; }
        public virtual DbSet<ProductPrice> ProductPrices { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<ProductUnit> ProductUnits { get; set; }
        public virtual DbSet<Role> Roles { get; set; }
        public virtual DbSet<SubscriptionDemand> SubscriptionDemands { get; set; }
        public virtual DbSet<SubscriptionType> SubscriptionTypes { get; set; }
        public virtual DbSet<SupportType> SupportTypes { get; set; }
        public virtual DbSet<Title> Titles { get; set; }
        public virtual DbSet<UserRole> UserRoles { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<Component> Components { get; set; }
        public virtual DbSet<DetailPlan> DetailPlans { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<Machine> Machines { get; set; }
        public virtual DbSet<MachineSemiProduct> MachineSemiProducts { get; set; }
        public virtual DbSet<MixtureFormation> MixtureFormations { get; set; }
        public virtual DbSet<Mixture> Mixtures { get; set; }
        public virtual DbSet<Mold> Molds { get; set; }
        public virtual DbSet<MonthlyGeneralPlan> MonthlyGeneralPlans { get; set; }
        public virtual DbSet<ProductionPlan> ProductionPlans { get; set; }
        public virtual DbSet<SemiProductDetail> SemiProductDetails { get; set; }
        public virtual DbSet<SemiProductFormation> SemiProductFormations { get; set; }
        public virtual DbSet<SemiProduct> SemiProducts { get; set; }
        public virtual DbSet<Shift> Shifts { get; set; }
        public virtual DbSet<Sticker> Stickers { get; set; }
        public virtual DbSet<StockComponent> StockComponents { get; set; }
        public virtual DbSet<StockMixture> StockMixtures { get; set; }
        public virtual DbSet<StockSemiProduct> StockSemiProducts { get; set; }
        public virtual DbSet<WorkOrder> WorkOrders { get; set; }
        public virtual DbSet<WorkOrderProduct> WorkOrderProducts { get; set; }
        public virtual DbSet<SemiProductImage> SemiProductImages { get; set; }
        public virtual DbSet<WasteType> WasteTypes { get; set; }
        public virtual DbSet<StopType> StopTypes { get; set; }
        public virtual DbSet<ProductWaste> ProductWastes { get; set; }
        public virtual DbSet<ProductStop> ProductStops { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new CityMap());
            modelBuilder.Configurations.Add(new CustomerAdressMap());
            modelBuilder.Configurations.Add(new CustomerDemandCommentMap());
            modelBuilder.Configurations.Add(new CustomerDemandFileMap());
            modelBuilder.Configurations.Add(new CustomerDemandMap());
            modelBuilder.Configurations.Add(new CustomerMap());
            modelBuilder.Configurations.Add(new CorporateCustomerMap());
            modelBuilder.Configurations.Add(new CustomerSubscriptionMap());
            modelBuilder.Configurations.Add(new DistrictMap());
            modelBuilder.Configurations.Add(new OperationClaimMap());
            modelBuilder.Configurations.Add(new PasswordMap());
            modelBuilder.Configurations.Add(new RoleMap());
            modelBuilder.Configurations.Add(new SubscriptionDemandMap());
            modelBuilder.Configurations.Add(new SubscriptionTypeMap());
            modelBuilder.Configurations.Add(new SupportTypeMap());
            modelBuilder.Configurations.Add(new UserRoleMap());
            modelBuilder.Configurations.Add(new UserMap());
            modelBuilder.Configurations.Add(new AuthorityMap());
            modelBuilder.Configurations.Add(new AuthorityUserMap());
            modelBuilder.Configurations.Add(new AuthorityRoleMap());
            modelBuilder.Configurations.Add(new ViewCustomerSubscriptionDemandMap());
            modelBuilder.Configurations.Add(new CustomerDemandsViewMap());
            modelBuilder.Configurations.Add(new CustomerListViewMap());
            modelBuilder.Configurations.Add(new MachineMap());
            modelBuilder.Configurations.Add(new ShiftMap());
            modelBuilder.Configurations.Add(new EmployeeMap());
            modelBuilder.Configurations.Add(new MoldMap());
            modelBuilder.Configurations.Add(new ComponentMap());
            modelBuilder.Configurations.Add(new MixtureMap());
            modelBuilder.Configurations.Add(new MixtureFormationMap());
            modelBuilder.Configurations.Add(new SemiProductMap());
            modelBuilder.Configurations.Add(new SemiProductDetailMap());
            modelBuilder.Configurations.Add(new SemiProductFormationMap());
            modelBuilder.Configurations.Add(new MachineSemiProductMap());
            modelBuilder.Configurations.Add(new StickerMap());
        }
    }
}
