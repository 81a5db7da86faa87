/*
 * Declares the semi-product formation contract: Add returns the entity, and GetListByProductId
 * projects records into MixBySemiProductDto, the same DTO the mixture formation contract returns.
 * DeleteBySemiProduct removes records by semi-product id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISemiProductFormationService
    {
        SemiProductFormation Add(SemiProductFormation entity);

        void Update(SemiProductFormation entity);

        void Delete(SemiProductFormation entitiy);
        List<SemiProductFormation> GetAll(Expression<Func<SemiProductFormation,bool>> filter = null);
        SemiProductFormation Get(int id);
        List<MixBySemiProductDto> GetListByProductId(int id);
        void DeleteBySemiProduct(int semiProductId);
    }
}
