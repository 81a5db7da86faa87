/*
 * Declares the product unit contract: Add returns the ProductUnit, alongside update, delete,
 * lookup by integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IProductUnitService
    {
        ProductUnit Add(ProductUnit entity);

        void Update(ProductUnit entity);

        void Delete(ProductUnit entitiy);
        List<ProductUnit> GetAll(Expression<Func<ProductUnit,bool>> filter = null);
        ProductUnit Get(int id);
    }
}
