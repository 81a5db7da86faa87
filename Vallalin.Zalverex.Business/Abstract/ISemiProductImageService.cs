/*
 * Declares the semi-product image contract: Add returns nothing, lookups work by the image's own
 * id or by filter, and GetByProductId returns a single image for a product id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISemiProductImageService
    {
        void Add(SemiProductImage entity);

        void Update(SemiProductImage entity);

        void Delete(SemiProductImage entitiy);
        List<SemiProductImage> GetAll(Expression<Func<SemiProductImage,bool>> filter = null);
        SemiProductImage  Get(int id);
        SemiProductImage GetByProductId(int id);
    }
}
