/*
 * Groups what a work order detail printout needs: the work order id and code, its plan detail, the
 * mix list and the components of those mixes.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class PrintWrkOrdDtlModel
    {
        public int WorkOrderId { get; set; }
        public string WorkOrderCode { get; set; }
        public PlanDetailDto PlanDetailDto { get; set; }
        public List<MixBySemiProductDto> mixBySemiProductDto { get; set; }
        public List<ComponentByMixIdDto> componentByMixIdDtos { get; set; }
    }
}
