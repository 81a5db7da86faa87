/*
 * Declares CustomerSubscription add, update, delete, id lookup and listing with an optional
 * expression filter. Add returns the entity, while update and delete return nothing.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerSubscriptionService
    {
        CustomerSubscription Add(CustomerSubscription entity);
        void Update(CustomerSubscription entity);
        void Delete(CustomerSubscription entitiy);
        List<CustomerSubscription> GetAll(Expression<Func<CustomerSubscription, bool>> filter = null);

        CustomerSubscription Get(int id);
    }
}
