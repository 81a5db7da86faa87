/*
 * Registers, reads and updates corporate customers, whose data is split over three records linked
 * by CustomerId: a base customer row, a corporate row holding the company name and tax number, and
 * an address row. Add and Update first reject a company name or tax number already held by another
 * customer. They then write the rows in an order that lets the child rows carry the customer's id.
 * Add, Get and Update clear and refill the same ServiceResult field, so each call hands back one
 * shared object that the next call on this manager overwrites; Delete and GetAll pass straight
 * through to data access.
 */
using System;
using System.Collections.Generic;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Aspects.Postsharp.LogAspects;
using Vallalin.Core.CrossCuttingConcerns.Logging.NLog;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CorporateCustomerManager : ICorporateCustomerService
    {
        private readonly ICorporateCustomerDal _corporateCustomerDal;
        private readonly ICustomerAddressDal _customerAddressDal;
        private readonly ICustomerDal _customerDal;
        /// <summary>
        /// One result instance per manager, reused by Add, Get and Update; read what you need from
        /// a returned result before calling again.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();

        public CorporateCustomerManager(ICorporateCustomerDal corporateCustomerDal, ICustomerAddressDal customerAddressDal, ICustomerDal customerDal)
        {
            _corporateCustomerDal = corporateCustomerDal;
            _customerAddressDal = customerAddressDal;
            _customerDal = customerDal;
        }

        /// <summary>
        /// Logging aspect applied to Add, using NLog with Info and Error message types.
        /// </summary>
        [LogAspect(typeof(NLogLogger), MessageType.Info, MessageType.Error)]

        public ServiceResult Add(CorporateCustomerDTO entity)
        {
            // Clear runs first because the field still holds the previous call's values.
            _serviceResult.Clear();
            try
            {
                // The name is checked before the tax number, so when both clash only the name
                // message is reported; both cases use code 101.
                if (CheckCustomerTitleExisting(entity.CorporateCustomer.CompanyName))
                {
                    _serviceResult.ReturnCode = 101;
                    _serviceResult.AlertType = "danger";
                    _serviceResult.ReturnMessage = "Firma Adı Başka Bir Müşteri için tanımlanmış.";
                }
                else if (CheckCustomerTaxNoExisting(entity.CorporateCustomer.TaxNo))
                {
                    _serviceResult.ReturnCode = 101;
                    _serviceResult.AlertType = "danger";
                    _serviceResult.ReturnMessage = "Vergi Numarası Başka Bir Müşteri için kullanılmış.";
                }
                else
                {
                    // The base customer is saved first because its generated Id is the key the
                    // corporate and address rows need; if it comes back with Id 42, both child
                    // rows get CustomerId 42.
                    var customerNo = _customerDal.Add(entity.Customer).Id;
                    entity.CorporateCustomer.CustomerId = customerNo;
                    entity.CustomerAddress.CustomerId = customerNo;

                    var corporateCustomer = _corporateCustomerDal.Add(entity.CorporateCustomer);
                    _customerAddressDal.Add(entity.CustomerAddress);

                    // The returned value is the corporate row as handed back by the data-access
                    // Add, not the whole DTO.
                    _serviceResult.ResultValue = corporateCustomer;
                    _serviceResult.AlertType = "success";
                    _serviceResult.ReturnCode = 0;
                    _serviceResult.ReturnMessage = "Müşteri Tanımlama İşlemi Başarıyla Tamamlandı.";
                }
            }
            catch (Exception)
            {
                // ResultValue is not set here, so it keeps whatever Clear left in it.
                _serviceResult.ReturnCode = 100;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Müşteri Tanımlama İşlemi Sırasında Hata ile Karşılaşıldı.";
            }

            return _serviceResult;
        }

        public bool CheckCustomerTitleExisting(string customerTitle)
        {
            // Returns true when Get finds any corporate row with this company name; Add treats
            // that as a clash.
            if (_corporateCustomerDal.Get(x => x.CompanyName == customerTitle) == null)
                return false;
            return true;
        }

        public bool CheckCustomerTaxNoExisting(string taxNo)
        {
            if (_corporateCustomerDal.Get(x => x.TaxNo == taxNo) == null)
                return false;
            return true;
        }

        public ServiceResult Get(int id)
        {
            _serviceResult.Clear();
            try
            {
                // The lookup key is the customer's CustomerId, not the corporate row's own Id.
                var customer = _corporateCustomerDal.Get(x => x.CustomerId == id);
                if (customer == null)
                {
                    // A missing customer (105) is reported apart from a failed lookup (106, in the
                    // catch).
                    _serviceResult.ReturnCode = 105;
                    _serviceResult.ReturnMessage = "Müşteri Bulunamadı.";
                    _serviceResult.AlertType = "danger";
                }
                else
                {
                    _serviceResult.ResultValue = customer;
                    _serviceResult.ReturnCode = 0;
                    _serviceResult.ReturnMessage = "Müşteri Bilgileri Başarıyla Getirildi.";
                    _serviceResult.AlertType = "success";
                }
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 106;
                _serviceResult.ReturnMessage = "Müşteri Bilgilerine Ulaşılırken Bir Hata Oluştu.";
                _serviceResult.AlertType = "danger";
            }

            return _serviceResult;
        }

        public void Delete(CorporateCustomer entitiy)
        {
            _corporateCustomerDal.Delete(entitiy);
        }

        public List<CorporateCustomer> GetAll(System.Linq.Expressions.Expression<Func<CorporateCustomer, bool>> filter = null)
        {
            return _corporateCustomerDal.GetList(filter);
        }

        /// <summary>
        /// Update is logged with the same aspect settings as Add.
        /// </summary>
        [LogAspect(typeof(NLogLogger), MessageType.Info, MessageType.Error)]
        public ServiceResult Update(CorporateCustomerDTO entity)
        {
            _serviceResult.Clear();
            try
            {
                // The ForUpd checks skip rows belonging to this customer, so saving with an
                // unchanged company name or tax number does not count as a clash.
                if (CheckCustomerTitleExistingForUpd(entity.CorporateCustomer.CompanyName, entity.Customer.Id))
                {
                    _serviceResult.ReturnCode = 101;
                    _serviceResult.AlertType = "danger";
                    _serviceResult.ReturnMessage = "Firma Adı Başka Bir Müşteri için tanımlanmış.";
                }
                else if (CheckCustomerTaxNoExistingForUpd(entity.CorporateCustomer.TaxNo, entity.Customer.Id))
                {
                    _serviceResult.ReturnCode = 101;
                    _serviceResult.AlertType = "danger";
                    _serviceResult.ReturnMessage = "Vergi Numarası Başka Bir Müşteri için kullanılmış.";
                }
                else
                {
                    var customerNo = entity.Customer.Id;
                    // The stored primary keys are read by CustomerId and copied onto the incoming
                    // entities so Update targets the existing rows; for customer 7 whose corporate
                    // row has Id 3, the corporate entity becomes Id 3 with CustomerId 7. If either
                    // row is missing, reading Id throws and the catch reports code 100.
                    entity.CorporateCustomer.Id = _corporateCustomerDal.Get(x => x.CustomerId == customerNo).Id;
                    entity.CorporateCustomer.CustomerId = customerNo;
                    entity.CustomerAddress.Id = _customerAddressDal.Get(x => x.CustomerId == customerNo).Id;
                    entity.CustomerAddress.CustomerId = customerNo;

                    // Only the corporate and address rows are written here; entity.Customer
                    // supplies just its Id.
                    _corporateCustomerDal.Update(entity.CorporateCustomer);
                    _customerAddressDal.Update(entity.CustomerAddress);

                    // Unlike Add, the result holds the DTO that was passed in.
                    _serviceResult.ResultValue = entity;
                    _serviceResult.AlertType = "success";
                    _serviceResult.ReturnCode = 0;
                    _serviceResult.ReturnMessage = "Müşteri Güncelleme İşlemi Başarıyla Tamamlandı.";
                }
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 100;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Müşteri Güncellem İşlemi Sırasında Hata ile Karşılaşıldı.";
            }

            return _serviceResult;
        }

        public bool CheckCustomerTitleExistingForUpd(string customerTitle, int customerId)
        {
            // Same test as CheckCustomerTitleExisting, but rows whose CustomerId equals customerId
            // are ignored.
            if (_corporateCustomerDal
                    .Get(x => x.CompanyName == customerTitle && x.CustomerId != customerId) ==
                null)
                return false;
            return true;
        }

        public bool CheckCustomerTaxNoExistingForUpd(string taxNo, int customerId)
        {
            if (_corporateCustomerDal.Get(x => x.TaxNo == taxNo && x.CustomerId != customerId) == null)
                return false;
            return true;
        }
    }
}
