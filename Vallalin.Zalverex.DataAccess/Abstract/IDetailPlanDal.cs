/*
 * Repository contract for DetailPlan adding two PlanDetailDto lookups, one by shift, machine and
 * work-order date, one by work-order id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IDetailPlanDal : IEntityiRepository<DetailPlan>
    {
        PlanDetailDto GetPlan(int shiftId, int machineId, DateTime woDate);
        PlanDetailDto GetPlanDetailByWo(int workOrderId);
    }
}
