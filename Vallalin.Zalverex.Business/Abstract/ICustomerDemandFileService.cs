/*
 * Declares CustomerDemandFile add, update, delete, id lookup and listing with an optional
 * expression filter. Add returns the entity, while update and delete return nothing.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerDemandFileService
    {
        CustomerDemandFile Add(CustomerDemandFile entity);
        void Update(CustomerDemandFile entity);
        void Delete(CustomerDemandFile entitiy);
        List<CustomerDemandFile> GetAll(Expression<Func<CustomerDemandFile, bool>> filter = null);

        CustomerDemandFile Get(int id);
    }
}
