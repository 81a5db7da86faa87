/*
 * PrintWorkOrderViewModel carries a date, a shift id and a machine id for printing work orders.
 * StickerPrintViewModel carries the fields printed on one sticker: work order, employee,
 * semi-product, shift, machine, date, weight, amount and sticker code.
 */
using System;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class PrintWorkOrderViewModel
    {
        /// <summary>
        /// Date is a string, so its format is whatever the caller sends; StickerPrintViewModel.Date
        /// below is a DateTime instead.
        /// </summary>
        public string Date { get; set; }
        public int ShiftId { get; set; }
        public int MachineId { get; set; }
    }

    public class StickerPrintViewModel
    {
        public int StickerId { get; set; }
        public int WorkOrderId { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public string SemiProductCode { get; set; }
        public string SemiProductName { get; set; }
        public string ShiftName { get; set; }
        public string MachineName { get; set; }
        public DateTime Date { get; set; }
        public decimal SemiProducWeight { get; set; }
        public int SemiProductAmount { get; set; }
        public string StickerCode { get; set; }
    }
}
