/*
 * Holds the work order list screen together with the fields for adding a work order: the work
 * order rows, the shift, employee, machine and user choices, and the selected date, shift,
 * machine, user and plan ids.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class WorkOrderListViewModel
    {
        /// <summary>
        /// Starts as an empty list, unlike the other lists here, which stay null until they are
        /// set.
        /// </summary>
        public List<WorkOrderListDto> WorkOrderListDtos { get; set; }= new List<WorkOrderListDto>();
        public List<Entities.Models.Shift> Shifts { get; set; } // Vardiya Select Box Gönderildi
        public List<Entities.Models.User> Employees { get; set; } // Calisan Select Box Gönderildi
        public DateTime WorkitemSelectedDate { get; set; }
        public int SelectedShiftId { get; set; }
        public List<Entities.Models.Machine> MachineList { get; set; }
        public List<Entities.Models.Shift> ShiftList { get; set; }
        public List<Entities.Models.User> UserList { get; set; }
        public DateTime WorkOrderDate { get; set; }
        public int SelectedMachineId { get; set; }
        public int UserId { get; set; }
        public int PlanId { get; set; }
    }
}
