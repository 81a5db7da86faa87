/*
 * Repository contract for WorkOrder adding three DTO list queries: all work orders, those for a
 * date, shift and machine, and semi-product rows within a production plan.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IWorkOrderDal : IEntityiRepository<WorkOrder>
    {
        List<WorkOrderListDto> GetWorkOrderList();
        List<WorkOrderListDto> GetListDetail(DateTime date, int shift, int machineId);
        List<WorkOrderDetailDto> GetWorkOrderDetailBySmPrdId(int smPrdId, int productionPlanId);
    }
}
