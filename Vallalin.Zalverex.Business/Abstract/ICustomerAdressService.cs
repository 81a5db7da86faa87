/*
 * Declares CustomerAddress add, update, delete, id lookup and optionally filtered listing. It also
 * has a lookup by customer id that returns a single address, not a list.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerAdressService
    {
        CustomerAddress Add(CustomerAddress entity);
        void Update(CustomerAddress entity);
        void Delete(CustomerAddress entitiy);
        List<CustomerAddress> GetAll(Expression<Func<CustomerAddress, bool>> filter = null);
        CustomerAddress Get(int id);
        CustomerAddress GetByCustomerId(int customerId);
    }
}
