/*
 * Reads rows of the customer subscription demand view in three ways: a full filtered list, one
 * page for a given ordering, start and length, and a row count for a filter. Every method clears
 * and refills one ServiceResult created with the manager, so the object returned by one call is
 * the same one the next call overwrites. Success sets ReturnCode 0 and AlertType success. Any
 * exception is caught and reported as ReturnCode 185 with a message, so none reaches the caller.
 */
using System;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SubscriptionDemandManager : ISubscriptionDemandService
    {
        private readonly IViewCustomerSubscriptionDemandDal _viewCustomerSubscriptionDemandDal;

        /// <summary>
        /// Created once per manager, unlike in CustomerDemandManager, which receives its result
        /// object through the constructor.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();

        public SubscriptionDemandManager(IViewCustomerSubscriptionDemandDal viewCustomerSubscriptionDemandDal)
        {
            _viewCustomerSubscriptionDemandDal = viewCustomerSubscriptionDemandDal;
        }

        public ServiceResult GetCustomerSubscriptionDemandsList(System.Linq.Expressions.Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                _serviceResult.ResultValue = _viewCustomerSubscriptionDemandDal.GetList(filter);
                _serviceResult.AlertType = "success";
                _serviceResult.ReturnCode = 0;
            }
            catch (Exception)
            {
                // After Clear, only the code and message are set here; AlertType is not.
                _serviceResult.ReturnCode = 185;
                _serviceResult.ReturnMessage = "Abonelik Taleplerinin Listelenmesi Sırasında Hata İle Karşılaşıldı...";
            }
            return _serviceResult;
        }

        public ServiceResult TotalRowsCount(System.Linq.Expressions.Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                // Pass the same filter as the paged call so that the count matches the rows being
                // paged.
                _serviceResult.ResultValue = _viewCustomerSubscriptionDemandDal.RowCount(filter);
                _serviceResult.AlertType = "success";
                _serviceResult.ReturnCode = 0;
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 185;
                _serviceResult.ReturnMessage = "Tablo Kayıt Sayısı Alınamadı...";
            }
            return _serviceResult;
        }

        public ServiceResult SubscriptionDemandListForPaging(string ordering, int start, int lenght, System.Linq.Expressions.Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                // start and lenght are passed through unchanged, so any range checking is left to
                // GetListForPaging.
                _serviceResult.ResultValue = _viewCustomerSubscriptionDemandDal.GetListForPaging(ordering, start, lenght, filter);
                _serviceResult.AlertType = "success";
                _serviceResult.ReturnCode = 0;
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 185;
                _serviceResult.ReturnMessage = "Kullanıcıların Listelenmesi Sırasında Hata İle Karşılaşıldı...";
            }
            return _serviceResult;
        }
    }
}
