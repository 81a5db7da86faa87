/*
 * Groups the product rows of one work order. The list starts empty rather than null.
 */
using System.Collections.Generic;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class WorkOrderProductListDto
    {
        public int WorkOrderId { get; set; }

        public List<WorkOrderProductDetail> WorkOrderProducts { get; set; }=new List<WorkOrderProductDetail>();
    }
}
