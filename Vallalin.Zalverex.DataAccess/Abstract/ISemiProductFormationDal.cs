/*
 * Repository contract for SemiProductFormation adding a query that returns MixBySemiProductDto
 * rows for a semi-product id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface ISemiProductFormationDal:IEntityiRepository<SemiProductFormation>
    {
        List<MixBySemiProductDto> GetMixFromSemiProduct(int semiProductId);
    }
}
