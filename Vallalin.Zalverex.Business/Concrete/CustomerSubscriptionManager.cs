/*
 * Passes customer subscription create, read, update and delete calls straight to the injected
 * data-access object. It adds no checks and no ServiceResult wrapping, so data-access exceptions
 * reach the caller.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerSubscriptionManager : ICustomerSubscriptionService
    {
        private ICustomerSubscriptionDal _CustomerSubscriptionDal;

        public CustomerSubscriptionManager(ICustomerSubscriptionDal CustomerSubscriptionDal)
        {
            _CustomerSubscriptionDal = CustomerSubscriptionDal;
        }

        /// <summary>
        /// Returns whatever the data-access Add gives back.
        /// </summary>
        public CustomerSubscription Add(CustomerSubscription entity)
        {
            return _CustomerSubscriptionDal.Add(entity);
        }

        public void Delete(CustomerSubscription entitiy)
        {
            _CustomerSubscriptionDal.Delete(entitiy);
        }

        public CustomerSubscription Get(int id)
        {
            // Looks up by the subscription's own Id.
            return _CustomerSubscriptionDal.Get(p => p.Id == id);
        }

        public List<CustomerSubscription> GetAll(System.Linq.Expressions.Expression<Func<CustomerSubscription, bool>> filter = null)
        {
            // A null filter is passed unchanged to GetList.
            return _CustomerSubscriptionDal.GetList(filter);
        }

        public void Update(CustomerSubscription entity)
        {
            _CustomerSubscriptionDal.Update(entity);
        }
    }
}
