/*
 * Carries one work order's id, its plan detail, the amount produced and the stopped time as text.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class WorkOrderDetailViewModel
    {

        public int WorkOrderId { get; set; }
        public PlanDetailDto PlanDetailDto { get; set; }
        public int ProducedAmount { get; set; }
        public string StoppedTime { get; set; }
    }
}
