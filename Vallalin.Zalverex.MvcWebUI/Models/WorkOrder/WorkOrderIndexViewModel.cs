/*
 * Holds the work order index screen: the work order list, the shift, employee, waste type and stop
 * type choices with their selected values, the chosen dates, and EmployeeSelectList entries, each
 * of which pairs a list of employee options with the chosen employee id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class WorkOrderIndexViewModel
    {
        public List<WorkOrderListDto> WorkOrderListDtos { get; set; }
        public List<Entities.Models.Shift> Shifts { get; set; } // Vardiya Select Box Gönderildi
        public List<Entities.Models.User> Employees { get; set; } // Calisan Select Box Gönderildi
        public System.DateTime WorkitemSelectedDate { get; set; }
        public int SelectedShiftId { get; set; }
        public List<Entities.Models.WasteType> WasteTypes { get; set; }
        public List<Entities.Models.StopType> StopTypes { get; set; }
        /// <summary>
        /// The chosen waste and stop types are kept as strings, while the chosen shift is an int
        /// id.
        /// </summary>
        public string SelectedWasteType { get; set; }
        public string SelectedStopType { get; set; }
        /// <summary>
        /// Starts as an empty list, so a view can loop over it when no entries are added.
        /// </summary>
        public List<EmployeeSelectList> EmployeeSelectList { get; set; } = new List<EmployeeSelectList>();
        public System.DateTime WorkOrderDate { get; set; }
    }

    /// <summary>
    /// Is Emirlerinin Detay Bölümündeki Calisan Select Liste
    /// </summary>
    public class EmployeeSelectList
    {
        public List<SelectListItem> Employees { get; set; }
        public int SelectedEmployeeId { get; set; } = 0;
    }
}
