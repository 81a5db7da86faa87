/*
 * Wraps ICustomerDemandViewDal so CustomerDemandsView rows can be reached through
 * ICustomerDemandViewService. All five operations, writes included, go straight to the data layer,
 * so the data layer decides whether the underlying source accepts writes.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerDemandViewManager : ICustomerDemandViewService
    {
        // CustomerDemandsView sınıfının IDalı ctor ile _CustomerDemandViewDal ye atandı
        private ICustomerDemandViewDal _customerDemandViewDal;

        /// <summary>
        /// No null check is made, so a null dependency fails only when a method is first called.
        /// </summary>
        public CustomerDemandViewManager(ICustomerDemandViewDal CustomerDemandViewDal)
        {
            _customerDemandViewDal = CustomerDemandViewDal;

        }

        public CustomerDemandsView Add(CustomerDemandsView entity)
        {
            return _customerDemandViewDal.Add(entity);
        }

        public void Delete(CustomerDemandsView entitiy)
        {
            _customerDemandViewDal.Delete(entitiy);
        }

        public CustomerDemandsView Get(int id)
        {
            // Lookup by key is expressed as a predicate on Id for the data layer's Get.
            return _customerDemandViewDal.Get(p => p.Id == id);
        }

        public List<CustomerDemandsView> GetAll(Expression<Func<CustomerDemandsView, bool>> filter = null)
        {
            return _customerDemandViewDal.GetList(filter);
        }

        public void Update(CustomerDemandsView entity)
        {
            _customerDemandViewDal.Update(entity);
        }
    }
}
