/*
 * Declares the work order contract: Add returns the entity, and Update, Delete and the full list
 * report through ServiceResult. Detail reads are keyed by date, shift and machine, by work order
 * id for its semi-products, or by semi-product and production plan id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IWorkOrderService
    {
        WorkOrder Add(WorkOrder entity);
        ServiceResult GetWorkOrderList();
        ServiceResult Update(WorkOrder entity);
        ServiceResult Delete(WorkOrder entity);
        List<WorkOrder> GetList(Expression<Func<WorkOrder, bool>> filter = null);
        List<WorkOrderListDto> GetListDetail(DateTime date, int shift, int machineId);
        WorkOrder Get(int id);
        WorkOrderProductListDto GetSemiProducts(int workOrderId);
        List<WorkOrderDetailDto> GetWorkOrderBySmPrdId(int semiPrdId, int productionPlanId);
    }
}
