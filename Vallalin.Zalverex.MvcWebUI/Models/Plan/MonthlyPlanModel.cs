/*
 * Carries one monthly plan entry: machine, month, year, semi-product id and the planned amount for
 * that semi-product.
 */
namespace Vallalin.Zalverex.MvcWebUI.Models.Plan
{
    public class MonthlyPlanModel
    {
        public int SelectedMachineId { get; set; }
        public int SelectedMonth { get; set; }
        public int SelectedYear { get; set; }
        public int SemiPrdId { get; set; }
        public int PlannedAmount { get; set; }
    }

}
