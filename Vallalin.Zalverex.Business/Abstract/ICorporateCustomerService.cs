/*
 * Declares corporate customer operations in two shapes. Add, update and id lookup take a DTO or id
 * and report through ServiceResult, while delete and the optionally filtered list work on entities
 * directly.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICorporateCustomerService
    {
        ServiceResult Add(CorporateCustomerDTO entity);
        ServiceResult Update(CorporateCustomerDTO entity);
        void Delete(CorporateCustomer entitiy);
        List<CorporateCustomer> GetAll(Expression<Func<CorporateCustomer, bool>> filter = null);

        ServiceResult Get(int id);
    }
}
