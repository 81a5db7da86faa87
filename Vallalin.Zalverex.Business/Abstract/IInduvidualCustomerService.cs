/*
 * Declares InduvidualCustomer add, update, delete, id lookup and listing with an optional
 * expression filter. Add returns the entity, while update and delete return nothing.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IInduvidualCustomerService
    {
        InduvidualCustomer Add(InduvidualCustomer entity);
        void Update(InduvidualCustomer entity);
        void Delete(InduvidualCustomer entitiy);
        List<InduvidualCustomer> GetAll(Expression<Func<InduvidualCustomer, bool>> filter = null);

        InduvidualCustomer Get(int id);
    }
}
