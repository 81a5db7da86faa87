/*
 * Declares the product contract: Add returns the Product, alongside update, delete, lookup by
 * integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IProductService
    {
        Product Add(Product entity);

        void Update(Product entity);

        void Delete(Product entitiy);
        List<Product> GetAll(Expression<Func<Product, bool>> filter = null);
        Product Get(int id);
    }
}
