//Model classes for Zalverex.Entities

namespace Vallalin.Zalverex.Entities.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Bound by the Table attribute to the ProductStops table in the Zalverex schema. Every column
    /// here is a non-nullable int, so an instance built in memory without assignments carries 0 in
    /// each field rather than null.
    /// </summary>
    [Table("ProductStops", Schema = "Zalverex")]
    public class ProductStop : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int WorkOrderProductId { get; set; }
        public int StopTypeId { get; set; }
        /// <summary>
        /// StopTime is a plain int here and on WorkOrderProduct, while WorkOrder stores its
        /// StopTime as a nullable TimeSpan, so values cannot be copied between them without
        /// conversion.
        /// </summary>
        public int StopTime { get; set; }
    }

    /// <summary>
    /// Mirrors ProductStop in shape and mapping, bound to ProductWastes in the Zalverex schema,
    /// with a waste type and amount in place of a stop type and time.
    /// </summary>
    [Table("ProductWastes", Schema = "Zalverex")]
    public class ProductWaste : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int WorkOrderProductId { get; set; }
        public int WasteTypeId { get; set; }
        /// <summary>
        /// Being a non-nullable int, an unset WasteAmount is indistinguishable from a recorded
        /// amount of 0.
        /// </summary>
        public int WasteAmount { get; set; }
    }

    /// <summary>
    /// Pairs an Id with a Description only, the shape that ProductStop.StopTypeId and
    /// WorkOrderProduct.StopTypeId point at.
    /// </summary>
    [Table("StopTypes", Schema = "Zalverex")]
    public class StopType : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// Same two-column shape as StopType, the target shape for the WasteTypeId fields on
    /// ProductWaste and WorkOrderProduct.
    /// </summary>
    [Table("WasteTypes", Schema = "Zalverex")]
    public class WasteType : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// The table name given here is singular, unlike the plural names on the neighbouring classes,
    /// and it must match the database table exactly for the mapping to resolve.
    /// </summary>
    [Table("SemiProductImage", Schema = "Zalverex")]
    public class SemiProductImage : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int SemiProductId { get; set; }
        /// <summary>
        /// ImageUrl is an unchecked string; nothing in the class validates its format or that it is
        /// present.
        /// </summary>
        public string ImageUrl { get; set; }
    }

    /// <summary>
    /// Mapped to WorkOrderProducts in the Zalverex schema, and the WorkOrderProductId fields on
    /// ProductStop, ProductWaste and Sticker hold values of this Id.
    /// </summary>
    [Table("WorkOrderProducts", Schema = "Zalverex")]
    public class WorkOrderProduct : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int WorkOrderId { get; set; }
        public int SemiProductId { get; set; }
        public int PlannedAmount { get; set; }
        /// <summary>
        /// PlannedAmount and ActualAmount are both non-nullable ints, so a row saved before any
        /// production is recorded shows ActualAmount as 0.
        /// </summary>
        public int ActualAmount { get; set; }
        /// <summary>
        /// CreateDate is a non-nullable DateTime, so if never assigned it holds DateTime's default
        /// value rather than null.
        /// </summary>
        public System.DateTime CreateDate { get; set; }
        public int CreateUserId { get; set; }
        /// <summary>
        /// The single WasteAmount, StopTime, WasteTypeId and StopTypeId fields hold one value each
        /// per row, while the classes shown place no limit on how many ProductStop or ProductWaste
        /// rows share one WorkOrderProductId.
        /// </summary>
        public int WasteAmount { get; set; }
        public int StopTime { get; set; }
        public int WasteTypeId { get; set; }
        public int StopTypeId { get; set; }
    }

    /// <summary>
    /// Has no Table attribute, so its table name and schema come from whatever convention the data
    /// context applies, unlike the explicitly mapped classes.
    /// </summary>
    public class CorporateCustomer : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        /// <summary>
        /// CustomerId is nullable, so a corporate record can be stored without being linked to a
        /// Customer row.
        /// </summary>
        public Nullable<int> CustomerId { get; set; }
        public string CompanyName { get; set; }
        public string TaxAdministration { get; set; }
        public string TaxNo { get; set; }
        public string TelNo { get; set; }
        public string TelNo2 { get; set; }
        public string EPosta { get; set; }
        public string Fax { get; set; }
        public string WebSite { get; set; }
        public string CompanyManagerName { get; set; }
        public string CompanyManagerSurName { get; set; }
        public string CompanyManagerEmail { get; set; }
        public string CompanyManagerTelephone { get; set; }
    }

    public class Authority : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string AuthorityName { get; set; }
    }

    /// <summary>
    /// Pairs an AuthorityId with a RoleId; both are nullable, so a row may reference only one side
    /// or neither.
    /// </summary>
    public class AuthorityRole : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> AuthorityId { get; set; }
        public Nullable<int> RoleId { get; set; }
    }

    /// <summary>
    /// Same pairing pattern as AuthorityRole, linking an authority to a user, with both sides
    /// nullable.
    /// </summary>
    public class AuthorityUser : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> AuthorityId { get; set; }
        public Nullable<int> UserId { get; set; }
    }

    /// <summary>
    /// Holds a nullable CountryId, so a city may exist without a country; District in turn
    /// references CityId the same way.
    /// </summary>
    public class City : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CountryId { get; set; }
        public string CityName { get; set; }
    }

    /// <summary>
    /// Mapped to Countries in the Zalverex schema; IsoCode is a free string with no length or
    /// format check here.
    /// </summary>
    [Table("Countries", Schema = "Zalverex")]
    public class Country : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string CountryName { get; set; }
        public string IsoCode { get; set; }
    }

    [Table("Currencies", Schema = "Zalverex")]
    public class Currency : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string CurrencyName { get; set; }
    }

    /// <summary>
    /// IsActive is a nullable bool, so it has three states (true, false and null), and code reading
    /// it must decide how to treat null.
    /// </summary>
    public class Customer : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        /// <summary>
        /// DeletedOn is nullable; a null value leaves the record with no deletion time.
        /// </summary>
        public Nullable<System.DateTime> DeletedOn { get; set; }
    }

    /// <summary>
    /// Unlike Customer, CreateDate here is non-nullable, so a source row lacking a date cannot be
    /// represented by this class.
    /// </summary>
    public class CustomerListView : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public System.DateTime CreateDate { get; set; }
        public string CustomerType { get; set; }
        public string CustomerTitle { get; set; }
        public string IdentityNo { get; set; }
    }

    /// <summary>
    /// Mapped to CustomerTelephones in the Zalverex schema; Type is a nullable int whose values are
    /// not constrained by this class.
    /// </summary>
    [Table("CustomerTelephones", Schema = "Zalverex")]
    public class CustomerTelephone : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public string AddressNickName { get; set; }
        public Nullable<int> Type { get; set; }
        public string TelNo { get; set; }
        public string Detail { get; set; }
    }

    /// <summary>
    /// Links a customer, a support type and a status by nullable ids; CustomerDemandComment and
    /// CustomerDemandFile reference its Id through CustomerDemandId.
    /// </summary>
    public class CustomerDemand : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> SupportTypeId { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> StatusTypeId { get; set; }
    }

    /// <summary>
    /// Each comment carries its own UserId and CreateDate, both nullable, so a comment can be
    /// stored without an author or timestamp.
    /// </summary>
    public class CustomerDemandComment : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerDemandId { get; set; }
        public string Comment { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
    }

    /// <summary>
    /// FilePath is a plain string; no check on its existence or format is made here.
    /// </summary>
    public class CustomerDemandFile : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerDemandId { get; set; }
        public string FilePath { get; set; }
    }

    /// <summary>
    /// Combines customer and demand fields in one flat row; its StatusTypeId is non-nullable,
    /// whereas CustomerDemand's is nullable.
    /// </summary>
    public class CustomerDemandsView : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string CustomerCode { get; set; }
        public string CompanyName { get; set; }
        public string SupportType { get; set; }
        public System.DateTime CreateDate { get; set; }
        /// <summary>
        /// Computed on every read from CreateDate using the current culture's short date pattern,
        /// so the same value renders differently under different cultures; it has no setter and
        /// cannot be assigned.
        /// </summary>
        public string FormattedCreateDate { get { return this.CreateDate.ToShortDateString(); } }
        public int StatusTypeId { get; set; }
    }

    /// <summary>
    /// StartDate and FinishDate are independent nullable values; the class places no constraint on
    /// their order.
    /// </summary>
    public class CustomerSubscription : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> SubscriptionTypeId { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> FinishDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }

    /// <summary>
    /// Mapped to DetailPlans in the Zalverex schema; Date, MachineId and ShiftId are all nullable,
    /// so a plan can be saved with any of them missing.
    /// </summary>
    [Table("DetailPlans", Schema = "Zalverex")]
    public class DetailPlan : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        //FKs
        public Nullable<int> MachineId { get; set; }
        public Nullable<int> ShiftId { get; set; }
    }

    public class District : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CityId { get; set; }
        public string DistrictName { get; set; }
    }

    /// <summary>
    /// Mapped to InduvidualCustomers in the Zalverex schema, and the class name and table string
    /// must stay as written to match.
    /// </summary>
    [Table("InduvidualCustomers", Schema = "Zalverex")]
    public class InduvidualCustomer : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string IdentityNo { get; set; }
    }

    /// <summary>
    /// Power and Date are both nullable ints.
    /// </summary>
    public class Machine : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public Nullable<int> Power { get; set; }
        public Nullable<int> Date { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Built on each read as Code, a spaced hyphen, then Name: Code "M1" and Name "Press" give
        /// "M1 - Press"; C# concatenation treats a null part as empty, so a null Code gives " -
        /// Press".
        /// </summary>
        public string DisplayName { get { return this.Code + " - " + this.Name; } }
    }

    /// <summary>
    /// Both ids are non-nullable ints, so each row must pair a real machine and semi-product id or
    /// carry 0.
    /// </summary>
    public class MachineSemiProduct : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int MachineId { get; set; }
        public int SemiProductId { get; set; }
    }

    /// <summary>
    /// Rate is a nullable decimal; the class does not check that the rates of one MixId add up to
    /// any total.
    /// </summary>
    public class MixtureFormation : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> MixId { get; set; }
        public Nullable<int> ComponentId { get; set; }
        public Nullable<decimal> Rate { get; set; }
    }

    /// <summary>
    /// Year and Month are nullable shorts with no range check, so a Month of 13 or 0 is storable as
    /// far as this class is concerned.
    /// </summary>
    [Table("MonthlyGeneralPlans", Schema = "Zalverex")]
    public class MonthlyGeneralPlan : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<short> Year { get; set; }
        public Nullable<short> Month { get; set; }
        public Nullable<int> SemiProductId { get; set; }
        public Nullable<int> Amount { get; set; }
        /// <summary>
        /// MachineId is nullable, so a monthly amount can be planned for a semi-product without
        /// naming a machine.
        /// </summary>
        public Nullable<int> MachineId { get; set; }
    }

    public class OperationClaim : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int UserId { get; set; }
        public string OperationTitle { get; set; }
    }

    /// <summary>
    /// Holds one PasswordHash per row keyed by a non-nullable UserId; the class itself performs no
    /// hashing.
    /// </summary>
    public class Password : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int UserId { get; set; }
        public string PasswordHash { get; set; }

        /// <summary>
        /// NotMapped excludes this property from the database mapping, so it exists only on the
        /// in-memory object and is empty when the entity is loaded.
        /// </summary>
        [NotMapped]
        public string RePassword { get; set; }

        public Nullable<System.DateTime> ModifiedDate { get; set; }
    }

    [Table("PaymentTypes", Schema = "Zalverex")]
    public class PaymentType : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string TypeName { get; set; }
    }

    /// <summary>
    /// Mapped to Products in the Zalverex schema; ProductUnitId refers to ProductUnit and may be
    /// null.
    /// </summary>
    [Table("Products", Schema = "Zalverex")]
    public class Product : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string ProductName { get; set; }
        public Nullable<int> ProductUnitId { get; set; }
    }

    /// <summary>
    /// Every reference here is a nullable int, so a detail row can omit any attribute; HasGofre is
    /// a three-state nullable bool.
    /// </summary>
    [Table("ProductDetails", Schema = "Zalverex")]
    public class ProductDetail : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> ProductId { get; set; }
        public Nullable<int> BoxSizeFromFigureId { get; set; }
        public Nullable<int> PrintFigureId { get; set; }
        public Nullable<int> PrintTypeId { get; set; }
        public Nullable<int> PrintFaceId { get; set; }
        public Nullable<int> MergerFigureId { get; set; }
        public Nullable<int> DeepFigureId { get; set; }
        public Nullable<int> CoverFigureId { get; set; }
        public Nullable<int> LakId { get; set; }
        public Nullable<int> WindowSizeId { get; set; }
        public Nullable<bool> HasGofre { get; set; }
    }

    /// <summary>
    /// Does not implement IEntity, so code constrained to IEntity cannot accept it, even though it
    /// has an Id and a Table mapping like the others.
    /// </summary>
    [Table("ProductionPlans", Schema = "Zalverex")]
    public class ProductionPlan
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        //FKs
        public Nullable<int> MachineId { get; set; }
        public Nullable<int> ShiftId { get; set; }
        public Nullable<int> SemiProductId { get; set; }
    }

    /// <summary>
    /// Each price row has its own CreateDate and UserId, and nothing here prevents several rows for
    /// the same ProdcutId, so reading a current price means choosing among them.
    /// </summary>
    [Table("ProductPrices", Schema = "Zalverex")]
    public class ProductPrice : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> ProdcutId { get; set; }
        public Nullable<decimal> Price { get; set; }
        public Nullable<int> CurrencyId { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> UserId { get; set; }
    }

    [Table("ProductUnits", Schema = "Zalverex")]
    public class ProductUnit : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string UnitName { get; set; }
    }

    public class Role : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class SemiProductDetail : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> SemiProductId { get; set; }
        public string PieceWeightCode { get; set; }
        /// <summary>
        /// ShiftMaxPiece and ShiftMaxWeight are decimals while MoldCellAmount is an int; all three
        /// are nullable.
        /// </summary>
        public Nullable<decimal> ShiftMaxPiece { get; set; }
        public Nullable<decimal> ShiftMaxWeight { get; set; }
        public Nullable<int> MoldCellAmount { get; set; }
    }

    public class SemiProductFormation : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> SemiProductId { get; set; }
        public Nullable<int> MixtureId { get; set; }
        public Nullable<decimal> Rate { get; set; }
    }

    /// <summary>
    /// StartTime and FinishTime are nullable TimeSpan values with no constraint between them in
    /// this class; Status is a free string.
    /// </summary>
    public class Shift : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<TimeSpan> StartTime { get; set; }
        public Nullable<TimeSpan> FinishTime { get; set; }
        public string Status { get; set; }
    }

    [Table("ShippingTypes", Schema = "Zalverex")]
    public class ShippingType : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string TypeName { get; set; }
    }

    public class Sticker : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int WorkOrderProductId { get; set; }
        /// <summary>
        /// No is an Int16, so it holds values only from -32768 to 32767, and assigning a larger int
        /// requires an explicit cast that can overflow.
        /// </summary>
        public Int16 No { get; set; }
        public Nullable<int> Amount { get; set; }
        public string BarcodeCode { get; set; }
    }

    /// <summary>
    /// Like ProductionPlan, omits IEntity; Amount is nullable, so a stock row may record no
    /// quantity at all.
    /// </summary>
    [Table("StockComponents", Schema = "Zalverex")]
    public class StockComponent
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> ComponentId { get; set; }
        public Nullable<int> Amount { get; set; }
    }

    /// <summary>
    /// Same shape and IEntity omission as StockComponent, keyed by MixtureId.
    /// </summary>
    [Table("StockMixtures", Schema = "Zalverex")]
    public class StockMixture
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> MixtureId { get; set; }
        public Nullable<int> Amount { get; set; }
    }

    /// <summary>
    /// Same shape and IEntity omission as StockComponent, keyed by SemiProductId.
    /// </summary>
    [Table("StockSemiProducts", Schema = "Zalverex")]
    public class StockSemiProduct
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> SemiProductId { get; set; }
        public Nullable<int> Amount { get; set; }
    }

    /// <summary>
    /// Status is a nullable int whose allowed values are not defined here.
    /// </summary>
    public class SubscriptionDemand : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> SubscriptionTypeId { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> Status { get; set; }
    }

    /// <summary>
    /// MonthMultiplier is nullable, so arithmetic that uses it must handle a missing value.
    /// </summary>
    public class SubscriptionType : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string SubscriptionType1 { get; set; }
        public Nullable<int> MonthMultiplier { get; set; }
    }

    public class SupportType : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string SupportType1 { get; set; }
    }

    /// <summary>
    /// Does not implement IEntity; User.TitleId refers to this Id and is non-nullable.
    /// </summary>
    [Table("Titles", Schema = "Zalverex")]
    public class Title
    {
        //PROPERTIES
        public int Id { get; set; }
        public string TitleName { get; set; }
    }

    [Table("WorkOrders", Schema = "Zalverex")]
    public class WorkOrder : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> ProductionPlanId { get; set; }
        public Nullable<int> EmployeeId { get; set; }
        /// <summary>
        /// StopTime here is a nullable TimeSpan, unlike the int StopTime on WorkOrderProduct and
        /// ProductStop.
        /// </summary>
        public Nullable<TimeSpan> StopTime { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> CreateUserId { get; set; }
        //FKs
        public Nullable<DateTime> Date { get; set; }
        public Nullable<int> MachineId { get; set; }
        public Nullable<int> ShiftId { get; set; }
    }

    /// <summary>
    /// IsActive is a nullable bool with three states, as on Customer.
    /// </summary>
    public class User : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> IsActive { get; set; }
        /// <summary>
        /// TitleId is a non-nullable int, so an unassigned title is stored as 0 rather than null.
        /// </summary>
        public int TitleId { get; set; }
        /// <summary>
        /// Built on each read as FirstName, a space, then LastName: "X" and "Y" give "X Y"; a null
        /// LastName gives "X " with a trailing space.
        /// </summary>
        public string DisplayName { get { return this.FirstName + " " + this.LastName; } }
    }

    /// <summary>
    /// Unlike AuthorityRole, both ids are non-nullable, so every row names a user and a role or
    /// carries 0.
    /// </summary>
    public class UserRole : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public int UserId { get; set; }
        public int RoleId { get; set; }
    }

    /// <summary>
    /// Name, Surname and Status are all free strings; WorkOrder.EmployeeId points to this Id.
    /// </summary>
    public class Employee : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Status { get; set; }
    }

    public class Component : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Mixture : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Mold : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// MoldId is nullable, so a semi-product may have no mold.
    /// </summary>
    public class SemiProduct : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Nullable<int> MoldId { get; set; }
        /// <summary>
        /// Formed as on Machine.DisplayName: Code, a spaced hyphen, then Name, with a null part
        /// treated as empty.
        /// </summary>
        public string DisplayName { get { return this.Code + " - " + this.Name; } }
    }

    /// <summary>
    /// Links the address to country, city and district by separate nullable ids; the class does not
    /// check that the district belongs to the city or the city to the country.
    /// </summary>
    public class CustomerAddress : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public Nullable<int> CustomerId { get; set; }
        public Nullable<int> CountryId { get; set; }
        public Nullable<int> CityId { get; set; }
        public Nullable<int> DistrictId { get; set; }
        public string Address { get; set; }
        public Nullable<bool> IsActive { get; set; }
    }

    /// <summary>
    /// Flattens subscription demand data into strings and a nullable CreateDate, with
    /// SubscriptionType held as text rather than an id.
    /// </summary>
    public class ViewCustomerSubscriptionDemand : Vallalin.Core.Entities.IEntity
    {
        //PROPERTIES
        public int Id { get; set; }
        public string CustomerCode { get; set; }
        public string CompanyName { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public string SubscriptionType { get; set; }
    }

    /// <summary>
    /// Has no Id, no IEntity and no Table attribute, so it is not shaped like the entity classes
    /// above and holds only five string fields.
    /// </summary>
    public class CustomerCompanyInfo
    {
        //PROPERTIES
        public string CompanyName { get; set; }
        public string CompanyEmail { get; set; }
        public string PhoneNumber { get; set; }
        public string VknTckn { get; set; }
        public string WebsiteUrl { get; set; }
    }
}
