/*
 * Declares reads over CustomerDemandsView, each returning a ServiceResult: a paged list (ordering
 * string, start offset, length), an unpaged list and a row count. All three accept the same
 * optional filter.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerDemandService
    {
        ServiceResult CustomerDemandListForPaging(string ordering, int start, int lenght, Expression<Func<CustomerDemandsView, bool>> filter = null);
        ServiceResult GetCustomerDemandsList(Expression<Func<CustomerDemandsView, bool>> filter = null);
        ServiceResult TotalRowsCount(Expression<Func<CustomerDemandsView, bool>> filter = null);
    }
}
