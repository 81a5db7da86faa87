/*
 * Holds the detail view of one work order product: its code and date, the mold, machine, shift and
 * employee names, the employees offered as choices, CevrimZamani, total stopped time, total waste,
 * mold cell amount and the semi-product data.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class ViewWorkOrderDetailViewModel
    {
        public int WorkOrderId { get; set; }
        public int WorkOrderProductId { get; set; }
        public string WorkOrderProductCode { get; set; }
        public DateTime WorkOrderDate { get; set; }
        /// <summary>
        /// These text fields start as empty strings, so a view can print them without a null check
        /// when no value is set.
        /// </summary>
        public string MoldName { get; set; } = string.Empty;
        public string MoldCode { get; set; } = string.Empty;
        public string MachineName { get; set; } = string.Empty;
        public string MachineType { get; set; } = string.Empty;
        public string ShiftName { get; set; } = string.Empty;
        public string EmployeeName { get; set; } = string.Empty;
        public List<Entities.Models.User> Employees { get; set; }
        public int EmployeeId { get; set; }
        public int CevrimZamani { get; set; }
        public int TotalStoppedTime { get; set; }
        public int TotalWasteAmount { get; set; }
        public int MoldCellAmount { get; set; }
        /// <summary>
        /// Created when the model is constructed, so a view can read its members even when no
        /// semi-product data was loaded.
        /// </summary>
        public SemiProductByWorkOrderDto SemiProductByWorkOrderDto { get; set; } = new SemiProductByWorkOrderDto();
    }
}
