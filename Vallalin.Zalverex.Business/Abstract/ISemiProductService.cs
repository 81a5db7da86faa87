/*
 * Declares the semi-product contract: Add returns the entity, and a semi-product can be fetched by
 * id or by string code. GetProductListWithAmount applies the same SemiProduct filter type as
 * GetAll but returns SemiProductDto rows.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISemiProductService
    {
        SemiProduct Add(SemiProduct entity);

        void Update(SemiProduct entity);

        void Delete(SemiProduct entitiy);
        List<SemiProduct> GetAll(Expression<Func<SemiProduct, bool>> filter = null);
        List<SemiProductDto> GetProductListWithAmount(Expression<Func<SemiProduct, bool>> filter = null);
        SemiProduct Get(int id);
        SemiProduct GetByCode(string code);
    }
}
