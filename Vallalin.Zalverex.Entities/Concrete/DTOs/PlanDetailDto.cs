/*
 * Flattened plan row combining date, machine, shift times, semi product, mold and assigned
 * employee fields, with codes, names and descriptions for display.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    using System;

    public class PlanDetailDto
    {
        public int DpId { get; set; }

        public DateTime? DpDate { get; set; }

        public int? DpMachineId { get; set; }

        public string MachineName { get; set; }

        public string MachineCode { get; set; }

        public int? MachinePower { get; set; }

        public int? DpShiftId { get; set; }

        public string ShiftName { get; set; }

        /// <summary>
        /// A time of day with no date part; pairing it with DpDate is left to the consumer.
        /// </summary>
        public TimeSpan? ShiftStartTime { get; set; }

        public TimeSpan? ShiftFinishTime { get; set; }

        public int? DpSemiProductId { get; set; }

        public string SemiProductCode { get; set; }

        public string SemiProductName { get; set; }

        public string SemiProductDescription { get; set; }

        public int? MGPAmount { get; set; }

        /// <summary>
        /// Non-nullable, unlike the other ids, so an unset mold reads as 0.
        /// </summary>
        public int MoldId { get; set; }

        public string MoldCode { get; set; }

        public string MoldName { get; set; }

        public string MoldDescription { get; set; }

        public string EmployeeName { get; set; }
        public string EmployeeSurName { get; set; }
    }
}
