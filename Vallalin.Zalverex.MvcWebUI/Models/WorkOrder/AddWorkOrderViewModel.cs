/*
 * Holds the add work order form: the machine, shift and user lists that offer the choices, plus
 * the work order date and the chosen machine, shift, user and plan ids.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class AddWorkOrderViewModel
    {
        public List<Entities.Models.Machine> MachineList { get; set; }
        public List<Entities.Models.Shift> ShiftList { get; set; }
        public List<Entities.Models.User> UserList { get; set; }
        /// <summary>
        /// Not nullable, so a date that is not posted stays DateTime.MinValue.
        /// </summary>
        public DateTime WorkOrderDate { get; set; }
        public int SelectedMachineId { get; set; }
        public int SelectedShiftId { get; set; }
        public int UserId { get; set; }
        public int PlanId { get; set; }
    }
}
