/*
 * Declares read-only queries over ViewCustomerSubscriptionDemand, each returning a ServiceResult.
 * One is a paged list set by ordering, start and lenght, one is a full list, and one is a row
 * count; all take the same optional filter.
 */
using System;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISubscriptionDemandService
    {
        ServiceResult SubscriptionDemandListForPaging(string ordering, int start, int lenght, Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null);
        ServiceResult GetCustomerSubscriptionDemandsList(Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null);
        ServiceResult TotalRowsCount(Expression<Func<ViewCustomerSubscriptionDemand, bool>> filter = null);
    }
}
