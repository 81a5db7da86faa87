/*
 * Declares a contract over ViewCustomerSubscriptionDemand records: Add returns the record,
 * alongside update, delete, lookup by integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IViewCustomerSubscriptionDemandService
    {
        ViewCustomerSubscriptionDemand Add(ViewCustomerSubscriptionDemand entity);

        void Update(ViewCustomerSubscriptionDemand entity);

        void Delete(ViewCustomerSubscriptionDemand entitiy);
        List<ViewCustomerSubscriptionDemand> GetAll(Expression<Func<ViewCustomerSubscriptionDemand,bool>> filter = null);
        ViewCustomerSubscriptionDemand Get(int id);
    }
}
