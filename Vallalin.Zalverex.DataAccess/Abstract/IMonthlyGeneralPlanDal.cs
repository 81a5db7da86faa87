/*
 * Repository contract for MonthlyGeneralPlan adding DTO queries for a year and month: three list
 * overloads taking nothing more, a text, or a machine id, and one single-row lookup by
 * semi-product id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IMonthlyGeneralPlanDal : IEntityiRepository<MonthlyGeneralPlan>
    {
        List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month);
        List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, string text);
        List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, int machineId);
        MonthlyGeneralPlanDto GetMonthlyGeneralPlanBySpId(int year, int month,int semiPrdId);

    }
}
