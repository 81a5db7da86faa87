/*
 * Business logic for customers, mostly returning a ServiceResult that carries a value, a numeric
 * code, an alert type and a message instead of throwing. FirstCustomerAdd runs the sign-up chain:
 * it validates the DTO, rejects a taken email or user name, creates the corporate customer,
 * creates the user's password and opens a subscription on the lowest-Id subscription type. The
 * list, count and title methods read from the CustomerListView data layer. Every ServiceResult
 * method reuses one instance field and clears it at entry, so a returned result is the same object
 * the next call resets and refills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Business.ValidationRules.FluentValidation;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Constants;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Aspect.Transaction;
using Vallalin.Core.Aspect.Validation;
using Vallalin.Core.DataAccess;
using FluentValidation.Results;
using FluentValidation;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerManager : ICustomerService
    {
        private ICustomerDal _customerDal;
        private ICustomerListViewDal _customerListViewDal;
        private IUserService _userService;
        private ISubscriptionTypeService _subscriptionTypeService;
        private ICustomerSubscriptionService _customerSubscriptionService;
        private ICorporateCustomerService _corporateCustomerService;
        /// <summary>
        /// One result object per manager instance, shared by every method that returns it; each of
        /// them calls Clear() first so earlier codes and messages do not carry into a new result.
        /// </summary>
        private readonly ServiceResult _serviceResult=new ServiceResult();

        public CustomerManager(ICustomerDal customerDal, IUserService userService, ISubscriptionTypeService subscriptionTypeService, ICustomerSubscriptionService customerSubscriptionService, ICustomerListViewDal customerListViewDal, ICorporateCustomerService corporateCustomerService)
        {
            _customerDal = customerDal;
            _userService = userService;
            _subscriptionTypeService = subscriptionTypeService;
            _customerSubscriptionService = customerSubscriptionService;
            _customerListViewDal = customerListViewDal;
            _corporateCustomerService = corporateCustomerService;
        }

        /// <summary>
        /// The body only forwards to the data layer; validation and the RepeatableRead transaction
        /// come from the two aspect attributes, both given priority int.MaxValue.
        /// </summary>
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

       
        /// <summary>
        /// Inserts a Customer with only CreateDate set and puts the data layer's returned entity in
        /// ResultValue; any exception instead gives code 100 with a danger alert.
        /// </summary>
        public ServiceResult Add()
        {
            _serviceResult.Clear();
            try
            {
                var entityInsert = new Customer
                {

                    CreateDate = DateTime.Now,


                };


                _serviceResult.ResultValue = _customerDal.Add(entityInsert);
            }
            catch (Exception)
            {

                _serviceResult.ReturnCode = 100;
                _serviceResult.AlertType = "danger";
                _serviceResult.ReturnMessage = "İşlem Sırasında Hata ile Karşılaşıldı.";

            }

            return _serviceResult;

        }

        public ServiceResult FirstCustomerAdd(CustomerFirstAddDTO entity)
        {
            _serviceResult.Clear();
            try
            {
                // Validation runs before any lookup or write, so an invalid DTO returns code 101
                // without touching the data layer.
                ValidationResult validationResult = new CustomerFirstAddValidator().Validate(entity);
                if (!validationResult.IsValid)
                {
                    _serviceResult.ReturnCode = 101;
                    _serviceResult.AlertType = "danger";
                    // Joins the distinct error messages with single spaces; two rules failing with
                    // the same message show it once.
                    _serviceResult.ReturnMessage = string.Join(" ", validationResult.Errors.Select(x => x.ErrorMessage).Distinct());
                    return _serviceResult;
                }

                // A true result means the address is taken, so sign-up stops here before anything
                // is written.
                if (_userService.CheckUserEmail(entity.UserInfoDto))
                {
                    _serviceResult.ReturnCode = ReturnResult.UserEmailAdressInUse;
                    _serviceResult.AlertType = ReturnMessage.Danger;
                    _serviceResult.ReturnMessage = ReturnMessage.UserEmailAdressInUseMessage;
                    return _serviceResult;
                }

                // A non-null result means a user with that name already exists.
                if (_userService.CheckUserName(entity.UserInfoDto) != null)
                {
                    _serviceResult.ReturnCode = ReturnResult.UserNameInUse;
                    _serviceResult.AlertType = ReturnMessage.Danger;
                    _serviceResult.ReturnMessage = ReturnMessage.UserNameInUseMessage;
                    return _serviceResult;
                }

                // The new Customer is created active and passed inside the DTO, so the corporate
                // customer service writes both records; company and manager fields are copied from
                // the sign-up DTO.
                var corporateCustomerResult = _corporateCustomerService.Add(new CorporateCustomerDTO
                {
                    Customer = new Customer { CreateDate = DateTime.Now, IsActive = true },
                    CorporateCustomer = new CorporateCustomer
                    {
                        CompanyName = entity.Customer.CompanyName,
                        TaxNo = entity.Customer.VknTckn,
                        TelNo = entity.Customer.PhoneNumber,
                        EPosta = entity.Customer.CompanyEmail,
                        WebSite = entity.Customer.WebsiteUrl,
                        CompanyManagerName = entity.UserInfoDto.User.FirstName,
                        CompanyManagerSurName = entity.UserInfoDto.User.LastName,
                        CompanyManagerEmail = entity.UserInfoDto.User.Email
                    }
                });
                // A non-zero code is returned as the corporate service's own result object,
                // leaving _serviceResult cleared.
                if (corporateCustomerResult.ReturnCode != 0)
                {
                    return corporateCustomerResult;
                }
                // If ResultValue is not a CorporateCustomer the cast yields null, and reading
                // CustomerId below throws, which the catch turns into ProcessExceptionError.
                var corporateCustomer = corporateCustomerResult.ResultValue as CorporateCustomer;

                // Runs only after the customer records exist; its outcome is not checked.
                _userService.CreateNewUserPass(entity.UserInfoDto);

                // The subscription type with the lowest Id is the default plan; an empty list
                // gives null.
                var subscriptionType = _subscriptionTypeService.GetAll().OrderBy(x => x.Id).FirstOrDefault();
                // With MonthMultiplier 12 the subscription ends twelve months after it starts;
                // with no type, SubscriptionTypeId is null and it lasts one month.
                _customerSubscriptionService.Add(new CustomerSubscription
                {
                    CustomerId = corporateCustomer.CustomerId,
                    SubscriptionTypeId = subscriptionType?.Id,
                    StartDate = DateTime.Now,
                    FinishDate = DateTime.Now.AddMonths(subscriptionType?.MonthMultiplier ?? 1),
                    IsActive = true
                });

                _serviceResult.ResultValue = corporateCustomer;
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;
                _serviceResult.AlertType = ReturnMessage.Success;
                _serviceResult.ReturnMessage = "Müşteri Kaydı Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = ReturnResult.ProcessExceptionError;
                _serviceResult.AlertType = ReturnMessage.Danger;
                _serviceResult.ReturnMessage = ReturnMessage.ProcessExceptionErrorMessage;
            }

            return _serviceResult;
        }

        /// <summary>
        /// Hands ordering, start and lenght straight to the data layer's paging query, which sets
        /// their meaning; errors give code 185 and leave AlertType as Clear() left it.
        /// </summary>
        public ServiceResult CustomerListForPaging(string ordering, int start, int lenght, Expression<Func<CustomerListView, bool>> filter = null)
        {
            _serviceResult.Clear();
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
            _serviceResult.Clear();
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
            _serviceResult.Clear();
            try
            {
                // Counts rows for the same kind of filter the list methods take, so a pager can
                // pair it with CustomerListForPaging under one filter to get a total.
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

                // On success no ReturnCode or AlertType is set, so both keep the values Clear()
                // gave them.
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
