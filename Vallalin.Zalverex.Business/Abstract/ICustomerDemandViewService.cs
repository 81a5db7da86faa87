/*
 * Declares CustomerDemandsView add, update, delete, id lookup and listing with an optional
 * expression filter, all working on view entities directly.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerDemandViewService
    {
        CustomerDemandsView Add(CustomerDemandsView entity);
        void Update(CustomerDemandsView entity);
        void Delete(CustomerDemandsView entitiy);
        List<CustomerDemandsView> GetAll(Expression<Func<CustomerDemandsView, bool>> filter = null);

        CustomerDemandsView Get(int id);
    }
}
