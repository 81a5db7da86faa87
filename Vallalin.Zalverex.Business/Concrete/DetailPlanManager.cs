/*
 * Detail plan service that wraps data-layer reads and inserts in a ServiceResult holding a return
 * code, an alert type and a message. Each method that returns a ServiceResult first clears the one
 * shared instance and then fills it inside try. Any exception is swallowed and turned into a
 * nonzero code with AlertType danger: 680 for listing, 681 for adding and 682 for detail lookups.
 * The same instance is returned by every call, so a result a caller keeps is overwritten by the
 * next call on this manager. CheckDtPlanByMachineId is the only member that reads work orders, and
 * it returns a plain bool.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class DetailPlanManager : IDetailPlanService
    {
        private readonly IDetailPlanDal _detailPlanDal;
        private readonly IWorkOrderDal _workOrderDal;
        /// <summary>
        /// Created once per manager and reused; Clear must run first in every method so that values
        /// left by the previous call do not appear in the new result.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();

        public DetailPlanManager(IDetailPlanDal detailPlanDal, IWorkOrderDal workOrderDal)
        {
            _detailPlanDal = detailPlanDal;
            _workOrderDal = workOrderDal;
        }

        public ServiceResult GetAllPlan()
        {
            _serviceResult.Clear();

            try
            {
                _serviceResult.ResultValue = _detailPlanDal.GetList();
                // Code 0 marks success; AlertType is only set on the failure path.
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 680;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Plan Listeleme Sırasında Hata Alındı.";
            }
            return _serviceResult;
        }

        public ServiceResult GetPlanByDate(DateTime date)
        {
            _serviceResult.Clear();

            try
            {
                // date.Date drops the time of day, so an argument at 14:30 is compared with
                // midnight of that same day.
                _serviceResult.ResultValue = _detailPlanDal.GetList(p => p.Date == date.Date);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 680;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Plan Listeleme Sırasında Hata Alındı.";
            }
            return _serviceResult;
        }

        public ServiceResult Add(DetailPlan entity)
        {
            _serviceResult.Clear();

            try
            {
                _serviceResult.ResultValue = _detailPlanDal.Add(entity);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 681;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Plan Ekleme Sırasında Hata Alındı.";
            }
            return _serviceResult;
        }

        /// <summary>
        /// Returns true when the machine has at least one work order whose date falls in the given
        /// month and year. It counts with RowCount and does not load the rows. Month and year must
        /// both match, so month 3 of one year does not count for another year.
        /// </summary>
        public bool CheckDtPlanByMachineId(int month, int year, int machineId)
        {
            return _workOrderDal.RowCount(p => p.MachineId == machineId && p.Date.Value.Month == month && p.Date.Value.Year == year) > 0;
        }

        public ServiceResult GetDetailPlanForWo(DateTime date, int shiftId, int MachineId)
        {
            _serviceResult.Clear();

            try
            {
                // GetPlan takes shift, then machine, then date, which is a different order from
                // this method's own parameters.
                _serviceResult.ResultValue = _detailPlanDal.GetPlan(shiftId, MachineId, date);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                // Uses the same code 682 as GetDetailPlanByWoId, so the code alone does not tell
                // which lookup failed.
                _serviceResult.ReturnCode = 682;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Plan Detayı Getirilirken Hata Alındı.";
            }
            return _serviceResult;
        }

        public ServiceResult GetDetailPlanByWoId(int workOrderId)
        {
            _serviceResult.Clear();

            try
            {
                _serviceResult.ResultValue = _detailPlanDal.GetPlanDetailByWo(workOrderId);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 682;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Plan Detayı Getirilirken Hata Alındı.";
            }
            return _serviceResult;
        }
    }
}
