/*
 * Lists customer demand rows from a view through its data-access object, as a whole filtered list,
 * as one page, or as a row count for a filter, and wraps each outcome in a ServiceResult. The
 * result object is supplied through the constructor and reused by every method, each clearing it
 * first, so a returned result is overwritten by the next call on this manager. Any exception
 * becomes ReturnCode 185 with a message. Success sets code 0 and AlertType success without a
 * message.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerDemandManager : ICustomerDemandService
    {
        private readonly ICustomerDemandViewDal _customerDemandViewDal;
        private readonly ServiceResult _serviceResult;

        public CustomerDemandManager(ServiceResult serviceResult, ICustomerDemandViewDal customerDemandViewDal)
        {
            _serviceResult = serviceResult;
            _customerDemandViewDal = customerDemandViewDal;
        }

        /// <summary>
        /// ordering, start and lenght go unchanged to GetListForPaging; calling TotalRowsCount with
        /// the same filter gives the total that this page belongs to.
        /// </summary>
        public ServiceResult CustomerDemandListForPaging(string ordering, int start, int lenght, System.Linq.Expressions.Expression<Func<CustomerDemandsView, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                _serviceResult.ResultValue = _customerDemandViewDal.GetListForPaging(ordering, start, lenght, filter);
                _serviceResult.AlertType = "success";
                _serviceResult.ReturnCode = 0;
            }
            catch (Exception)
            {
                // The catch sets no AlertType, so it stays as Clear left it.
                _serviceResult.ReturnCode = 185;
                _serviceResult.ReturnMessage = "Kullanıcıların Listelenmesi Sırasında Hata İle Karşılaşıldı...";
            }
            return _serviceResult;

        }
        public ServiceResult GetCustomerDemandsList(System.Linq.Expressions.Expression<Func<CustomerDemandsView, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                _serviceResult.ResultValue = _customerDemandViewDal.GetList(filter);
                _serviceResult.AlertType = "success";
                _serviceResult.ReturnCode = 0;
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 185;
                _serviceResult.ReturnMessage = "Abonelik Taleplerinin Listelenmesi Sırasında Hata İle Karşılaşıldı...";
            }
            return _serviceResult;
        }

        /// <summary>
        /// A null filter is handed to RowCount as it is.
        /// </summary>
        public ServiceResult TotalRowsCount(System.Linq.Expressions.Expression<Func<CustomerDemandsView, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                _serviceResult.ResultValue = _customerDemandViewDal.RowCount(filter);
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
    }
}
