/*
 * Monthly general plan service keyed on year, month and semi product. AddMonthlyGeneralPlan
 * inserts or updates on that key, while Add refuses a second row for the same key. Both fill one
 * shared ServiceResult that is reused across calls, and both turn any exception into code 670 with
 * AlertType danger. The GetMonthlyGeneralPlan overloads and the other members return data-layer
 * results directly, with no ServiceResult wrapping and no exception handling.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class MonthlyGeneralPlanManager : IMonthlyGeneralPlanService
    {
        private readonly IMonthlyGeneralPlanDal _monthlyGeneralPlanDal;
        /// <summary>
        /// Shared by both ServiceResult methods and cleared at their start, so each call overwrites
        /// the result the previous one returned.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();

        public MonthlyGeneralPlanManager(IMonthlyGeneralPlanDal monthlyGeneralPlanDal)
        {
            _monthlyGeneralPlanDal = monthlyGeneralPlanDal;
        }

        public ServiceResult AddMonthlyGeneralPlan(MonthlyGeneralPlan data)
        {
            _serviceResult.Clear();

            try
            {
                // This lookup on year, month and semi product decides whether the method updates
                // an existing row or inserts a new one.
                var plan = _monthlyGeneralPlanDal.Get(p => p.Year == data.Year && p.Month == data.Month && p.SemiProductId == data.SemiProductId);
                if (plan != null)
                {
                    // Only Amount is copied onto the stored row, and the other fields of data are
                    // ignored on this path. For example, a stored row with Amount 500 and incoming
                    // Amount 800 ends with 800 and keeps its own Id.
                    plan.Amount = data.Amount;
                    _serviceResult.ResultValue = _monthlyGeneralPlanDal.Update(plan);
                }
                else
                {
                    _serviceResult.ResultValue = _monthlyGeneralPlanDal.Add(data);
                }
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 670;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Aylık Plan Ekleme Sırasında Hata Alındı.";
            }

            return _serviceResult;
        }

        public ServiceResult Add(MonthlyGeneralPlan entity)
        {
            _serviceResult.Clear();

            try
            {
                // Duplicate check on the same key the upsert uses; a match returns code 671 at
                // once without inserting and leaves ResultValue unset.
                if (_monthlyGeneralPlanDal.Get(p => p.Year == entity.Year && p.Month == entity.Month && p.SemiProductId == entity.SemiProductId) != null)
                {
                    _serviceResult.ReturnCode = 671;
                    _serviceResult.AlertType = "danger";
                    _serviceResult.ReturnMessage = "Yarı Mamul Bu Ayın Planında Zaten Var.";
                    return _serviceResult;
                }
                _serviceResult.ResultValue = _monthlyGeneralPlanDal.Add(entity);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                // Exceptions from the duplicate lookup and from the insert both end here with code
                // 670.
                _serviceResult.ReturnCode = 670;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Aylık Plan Ekleme Sırasında Hata Alındı.";
            }

            return _serviceResult;
        }

        public List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month)
        {
            return _monthlyGeneralPlanDal.GetMonthlyGeneralPlan(year, month);
        }

        /// <summary>
        /// Overload narrowed by text; how the text is matched is decided by the data layer.
        /// </summary>
        public List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, string text)
        {
            return _monthlyGeneralPlanDal.GetMonthlyGeneralPlan(year, month, text);
        }

        /// <summary>
        /// Overload narrowed to one machine's plan rows.
        /// </summary>
        public List<MonthlyGeneralPlanDto> GetMonthlyGeneralPlan(int year, int month, int machineId)
        {
            return _monthlyGeneralPlanDal.GetMonthlyGeneralPlan(year, month, machineId);
        }

        public MonthlyGeneralPlanDto GetMonthlyGeneralPlanBySpId(int year, int month, int semiProductId)
        {
            return _monthlyGeneralPlanDal.GetMonthlyGeneralPlanBySpId(year, month, semiProductId);
        }

        public MonthlyGeneralPlan Get(int id)
        {
            return _monthlyGeneralPlanDal.Get(p => p.Id == id);
        }

        public void Delete(MonthlyGeneralPlan entity)
        {
            _monthlyGeneralPlanDal.Delete(entity);
        }
    }
}
