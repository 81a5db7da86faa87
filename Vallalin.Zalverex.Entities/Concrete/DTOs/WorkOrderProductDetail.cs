/*
 * One product row of a work order, with planned, daily completed and monthly amounts.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class WorkOrderProductDetail
    {        
        public int WorkOrderProductId { get; set; }
        
        public int SemiProductId { get; set; }

        public string SemiProductName { get; set; }

        public int PlannedAmount { get; set; }

        public int DailyCompletedAmount { get; set; }

        public int DailyCompletedWeight { get; set; }

        /// <summary>
        /// An integer set directly here, not computed from shift maxima as in WorkOrderListDto.
        /// </summary>
        public int AmoundWeightRate { get; set; }

        public int MontlyPlannedAmount { get; set; }

        public string IdAmoundCombine
        {
            get
            {
                // Same "id|amount" key as WorkOrderListDto, e.g. "7|120".
                return (this.WorkOrderProductId.ToString() + "|" + this.DailyCompletedAmount.ToString());
            }
        }
    }
}
