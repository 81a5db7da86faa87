/*
 * Declares CustomerTelephone add, update, delete, id lookup and listing with an optional
 * expression filter. Add returns the entity, while update and delete return nothing.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerTelephoneService
    {
        CustomerTelephone Add(CustomerTelephone entity);
        void Update(CustomerTelephone entity);
        void Delete(CustomerTelephone entitiy);
        List<CustomerTelephone> GetAll(Expression<Func<CustomerTelephone, bool>> filter = null);

        CustomerTelephone Get(int id);
    }
}
