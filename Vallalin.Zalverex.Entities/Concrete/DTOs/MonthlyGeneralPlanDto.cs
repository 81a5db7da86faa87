/*
 * Bundles a monthly plan with its semi product, work order, work order product and semi product
 * detail. None are pre-instantiated, so each may be null.
 */
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class MonthlyGeneralPlanDto
    {
        public MonthlyGeneralPlan MonthlyGeneralPlan { get; set; }

        public SemiProduct SemiProduct { get; set; }

        public WorkOrder WorkOrder { get; set; }

        public WorkOrderProduct WorkOrderProduct { get; set; }

        public SemiProductDetail SemiProductDetail { get; set; }
    }
}
