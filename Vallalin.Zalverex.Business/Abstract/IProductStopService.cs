/*
 * Declares the product stop contract: Add returns the ProductStop, and Get and GetAll fetch by id
 * or optional filter. GetListById projects records for an id into ProductStopWasteDto rows.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IProductStopService
    {
        ProductStop Add(ProductStop entity);

        void Update(ProductStop entity);

        void Delete(ProductStop entitiy);
        List<ProductStop> GetAll(Expression<Func<ProductStop,bool>> filter = null);
        List<ProductStopWasteDto> GetListById(int id);
        ProductStop Get(int id);
    }
}
