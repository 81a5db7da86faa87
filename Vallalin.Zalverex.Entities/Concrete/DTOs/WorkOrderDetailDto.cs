/*
 * One product line of a work order, with planned, actual and waste amounts, machine, shift, date
 * and stop time. Only the two key ids are required, and every other field is nullable.
 */
using System;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class WorkOrderDetailDto
    {
        public int WorkOrderId { get; set; }

        public int WorkOrderProductId { get; set; }

        public int? SemiProductId { get; set; }

        public int? PlannedAmount { get; set; }

        public int? ActualAmount { get; set; }

        public int? WasteAmount { get; set; }

        public int? MachineId { get; set; }

        public string MachineName { get; set; }

        public string SemiProductName { get; set; }

        public int? ShiftId { get; set; }

        public string ShiftName { get; set; }

        public DateTime? WoDate { get; set; }

        public int? StopTime { get; set; }
    }
}
