using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Transactions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Aspect.Transaction;
using Vallalin.Core.Aspect.Validation;
using Vallalin.Core.Aspect.Caching;
using Vallalin.Core.DataAccess;
using PostSharp.Extensibility;
using FluentValidation.Results;
using FluentValidation;
using Vallalin.Zalverex.Entities.Concrete.Mappers;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerManager : ICustomerService
    {
        private ICustomerDal _customerDal;
        private ICustomerListViewDal _customerListViewDal;
        private IUserService _userService;
        private ISubscriptionTypeService _subscriptionTypeService;
        private ICustomerSubscriptionService _customerSubscriptionService;
        private readonly ServiceResult _serviceResult=new ServiceResult();

        public CustomerManager(ICustomerDal customerDal, IUserService userService, ISubscriptionTypeService subscriptionTypeService, ICustomerSubscriptionService customerSubscriptionService, ICustomerListViewDal customerListViewDal)
        {
            _customerDal = customerDal;
            _userService = userService;
            _subscriptionTypeService = subscriptionTypeService;
            _customerSubscriptionService = customerSubscriptionService;
            _customerListViewDal = customerListViewDal;
        }

        [FluentValidationAspect(typeof(CustomerFirstAddValidator), Priority = int.MaxValue)]
        [TransactionAspect(IsolationLevel.RepeatableRead, Priority = int.MaxValue)]
        public void Update(Customer entity)
        {
            _customerDal.Update(entity);
        }

        public void Delete(Customer entitiy)
        {
            _customerDal.Delete(entitiy);
        }

        public List<Customer> GetAll(Expression<Func<Customer, bool>> filter = null)
        {
            return _customerDal.GetList(filter);
        }

        public Customer Get(int id)
        {
           
            return _customerDal.Get(p => p.Id == id);
        }

       
        public ServiceResult Add()
        {
            try
            {
                var entityInsert = new Customer
                {

                    CreateDate = DateTime.Now,


                };


                var customerPkId = _customerDal.Add(entityInsert);
                _serviceResult.ResultValue = customerPkId;
            }
            catch (Exception)
            {

                _serviceResult.ReturnCode = 100;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "İşlem Sırasında Hata ile Karşılaşıldı.";

            }

            return _serviceResult;

        }

        public ServiceResult CustomerListForPaging(string ordering, int start, int lenght, Expression<Func<CustomerListView, bool>> filter = null)
        {
            try
            {
                _serviceResult.ResultValue = _customerListViewDal.GetListForPaging(ordering, start, lenght, filter);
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

        public ServiceResult CustomerList(Expression<Func<CustomerListView, bool>> filter = null)
        {
            try
            {
                _serviceResult.ResultValue = _customerListViewDal.GetList(filter);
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

        public ServiceResult TotalRowsCount(Expression<Func<CustomerListView, bool>> filter = null)
        {
            try
            {
                _serviceResult.ResultValue = _customerListViewDal.RowCount(filter);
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

        public ServiceResult GetCustomerTitle(int customerId)
        {
           
            _serviceResult.Clear();
                try
            {

                _serviceResult.ResultValue = _customerListViewDal.Get(x => x.Id == customerId);

            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 189;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "Müşteri Title Bilgisi Getirilirken Hata Oluştu";

            }

            return _serviceResult;
        }

    }
}
