/*
 * Declares CustomerDemandComment add, update, delete, id lookup and listing with an optional
 * expression filter. Add returns the entity, while update and delete return nothing.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerDemandCommentService
    {
        CustomerDemandComment Add(CustomerDemandComment entity);
        void Update(CustomerDemandComment entity);
        void Delete(CustomerDemandComment entitiy);
        List<CustomerDemandComment> GetAll(Expression<Func<CustomerDemandComment, bool>> filter = null);

        CustomerDemandComment Get(int id);
    }
}
