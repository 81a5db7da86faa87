/*
 * Holds the monthly production plan screen: machines, each with a flag for whether it already has
 * a plan in the current month, shifts, semi-products, month and year choices, and a table of day
 * and shift rows. MontlyPlanBulkAdd rows each carry one amount for a semi-product, shift, machine
 * and date. ProductTotalyModel carries the planned, actual and remaining amounts for a plan.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.Plan
{
    public class MontlyPlanViewModel
    {
        public IEnumerable<SelectListModel> SelectListModel { get; set; }
        public List<MontlyTable> montlyTables { get; set; }
        public List<Entities.Models.SemiProduct> SemiProducytList { get; set; }
        public IEnumerable<MontlyPlanBulkAdd> MontlyPlanBulkAddList { get; set; }
        public List<MachineListInfo> MachineList { get; set; }
        public List<Month> MonthList { get; set; }
        public List<int> YearList { get; set; }
        public int SelectedMonthId { get; set; }
        public int SelectedYearId { get; set; }

        public int SelectedMachineId { get; set; }
        public List<Entities.Models.Shift> ShiftInfo { get; set; }
        public List<Entities.Models.Machine> MachineList2 { get; set; }
    }

    public class MontlyTable
    {
        public int NumberOfDay { get; set; }
        public int ShiftNo { get; set; }
        public string ShiftName { get; set; }
        public string ShiftDetailInfo { get; set; }
        public string Code { get; set; }
    }

    public class MontlyPlanBulkAdd
    {
        public string SmCode { get; set; }
        public int Amount { get; set; }
        public int SemiProductId { get; set; }
        public int ShiftId { get; set; }
        public int MachineId { get; set; }
        /// <summary>
        /// Date is a non-nullable DateTime, so a row with no date keeps DateTime.MinValue.
        /// </summary>
        public DateTime Date { get; set; }
        public int ProductionPlanId { get; set; }
    }
    public class MachineListInfo
    {
        public Entities.Models.Machine MachineInfo { get; set; }
        public bool HasPlanCurrentMonth { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public int? Power { get; set; }
        public int? Date { get; set; }
        /// <summary>
        /// Joins code and name with a dash: for Code "M1" and Name "Press" it gives "M1 - Press". A
        /// null part becomes empty text, so a null Code gives " - Press".
        /// </summary>
        public string DisplayName => $"{Code} - {Name}";
    }
    public class ProductTotalyModel
    {
        public int TotalPlannedProductAmount { get; set; }
        public int SmPrdId { get; set; }
        public int PlanId { get; set; }
        public int ActualyAmount { get; set; }
        public int WorkOrderProductId { get; set; }
        public int Remainder { get; set; }
    }
}
