/*
 * Row for a work order list: operator, machine, mold, shift and semi product, daily and monthly
 * amounts, plus waste and stop entries. Two computed properties derive a pieces-per-weight ratio
 * from the shift maxima and a composite key from the product id and completed amount.
 */
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class WorkOrderListDto
    {
        public int WorkOrderId { get; set; }

        public string EmployeeName { get; set; }

        public string EmployeeSurName { get; set; }

        public string MachineCode { get; set; }

        public string MachineName { get; set; }

        public string MoldName { get; set; }

        public string ShiftName { get; set; }

        public int EmployeeId { get; set; }

        public DateTime? PlannedDate { get; set; }

        public int WorkOrderProductId { get; set; }

        public int SemiProductId { get; set; }

        public string SemiProductCode { get; set; }

        public string SemiProductName { get; set; }

        public int PlannedAmount { get; set; }

        public int DailyCompletedAmount { get; set; }

        public int DailyCompletedWeight { get; set; }

        public decimal AmoundWeightRate
        {
            get
            {
                // Requiring a positive weight avoids division by zero, e.g. 1200 pieces over 300
                // weight gives 4.000000, while a zero or negative weight yields 0.
                if (this.ShiftMaxWeight > 0)
                    return decimal.Round(this.ShiftMaxPiece / this.ShiftMaxWeight,6);
                else
                    return 0;

            }
        }

        public decimal ShiftMaxPiece { get; set; }

        public decimal ShiftMaxWeight { get; set; }

        public int MontlyPlannedAmount { get; set; }

        public string IdAmoundCombine
        {
            get
            {
                // Joins the two values with a pipe, e.g. id 15 and amount 40 give "15|40", so a
                // consumer can split both back out.
                return (this.WorkOrderProductId.ToString() + "|" + this.DailyCompletedAmount.ToString());
            }
        }

        public int WasteAmount { get; set; }

        public int StopTime { get; set; }

        public List<ListModel> WasteList { get; set; }

        public int WasteTypeId { get; set; }

        public int StopTypeId { get; set; }

        /// <summary>
        /// Unlike the list fields in the other DTOs here, WasteList and StopList start null.
        /// </summary>
        public List<ListModel> StopList { get; set; }
    }
}
