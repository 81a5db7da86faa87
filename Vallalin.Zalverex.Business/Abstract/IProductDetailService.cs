/*
 * Declares the product detail contract: Add returns the ProductDetail, alongside update, delete,
 * lookup by integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IProductDetailService
    {
        ProductDetail Add(ProductDetail entity);

        void Update(ProductDetail entity);

        void Delete(ProductDetail entitiy);
        List<ProductDetail> GetAll(Expression<Func<ProductDetail,bool>> filter = null);
        ProductDetail Get(int id);
    }
}
