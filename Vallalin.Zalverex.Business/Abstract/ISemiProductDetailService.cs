/*
 * Declares the semi-product detail contract: Add returns nothing, lookups work by the detail's own
 * id or by filter, and GetByProductId returns a single detail for a product id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISemiProductDetailService
    {
        void Add(SemiProductDetail entity);

        void Update(SemiProductDetail entity);

        void Delete(SemiProductDetail entitiy);
        List<SemiProductDetail> GetAll(Expression<Func<SemiProductDetail,bool>> filter = null);
        SemiProductDetail  Get(int id);
        SemiProductDetail GetByProductId(int id);
    }
}
