/*
 * Exposes ViewCustomerSubscriptionDemand rows through IViewCustomerSubscriptionDemandService by
 * delegating each call to the IViewCustomerSubscriptionDemandDal held since construction. Reads
 * and writes alike go straight to the data layer without checks, so the data layer alone decides
 * what a write on this type does.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ViewCustomerSubscriptionDemandManager : IViewCustomerSubscriptionDemandService
    {
        // ViewCustomerSubscriptionDemand sınıfının IDalı ctor ile _ViewCustomerSubscriptionDemandDal ye atandı
        private IViewCustomerSubscriptionDemandDal _viewCustomerSubscriptionDemandDal;

        public ViewCustomerSubscriptionDemandManager(IViewCustomerSubscriptionDemandDal ViewCustomerSubscriptionDemandDal)
        {
            _viewCustomerSubscriptionDemandDal = ViewCustomerSubscriptionDemandDal;

        }

        public ViewCustomerSubscriptionDemand Add(ViewCustomerSubscriptionDemand entity)
        {
            // Returns the data layer's result, not the argument.
            return _viewCustomerSubscriptionDemandDal.Add(entity);
        }

        public void Delete(ViewCustomerSubscriptionDemand entitiy)
        {
            _viewCustomerSubscriptionDemandDal.Delete(entitiy);
        }

        public ViewCustomerSubscriptionDemand Get(int id)
        {
            // Key lookup is the predicate p.Id == id, and the data layer decides what comes back
            // when nothing matches.
            return _viewCustomerSubscriptionDemandDal.Get(p => p.Id == id);
        }

        public List<ViewCustomerSubscriptionDemand> GetAll(Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null)
        {
            // Passing no filter forwards null, and GetList defines what that means.
            return _viewCustomerSubscriptionDemandDal.GetList(filter);
        }

        public void Update(ViewCustomerSubscriptionDemand entity)
        {
            _viewCustomerSubscriptionDemandDal.Update(entity);
        }
    }
}
