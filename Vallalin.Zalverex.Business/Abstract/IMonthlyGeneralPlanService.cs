/*
 * Declares the monthly general plan contract. Plans are saved through AddMonthlyGeneralPlan or
 * Add, and both report back through a ServiceResult. Plans are read as DTO lists for a year and
 * month, and overloads narrow the list by a text value or a machine id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IMonthlyGeneralPlanService
    {
         ServiceResult AddMonthlyGeneralPlan(MonthlyGeneralPlan data);
         List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month);
         List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, string text);
         List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, int machineId);
         /// <summary>
         /// Returns one DTO rather than a list, for a single semi-product within the given year and
         /// month.
         /// </summary>
         MonthlyGeneralPlanDto GetMonthlyGeneralPlanBySpId(int year, int month, int semiProductId);
         ServiceResult Add(MonthlyGeneralPlan entity);
        MonthlyGeneralPlan Get(int id);
        void Delete(MonthlyGeneralPlan entity);
    }
}
