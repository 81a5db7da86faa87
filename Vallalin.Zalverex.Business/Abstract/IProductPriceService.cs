/*
 * Declares the product price contract: Add returns the ProductPrice, alongside update, delete,
 * lookup by integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IProductPriceService
    {
        ProductPrice Add(ProductPrice entity);

        void Update(ProductPrice entity);

        void Delete(ProductPrice entitiy);
        List<ProductPrice> GetAll(Expression<Func<ProductPrice,bool>> filter = null);
        ProductPrice Get(int id);
    }
}
