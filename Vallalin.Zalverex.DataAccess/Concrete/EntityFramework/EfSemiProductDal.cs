/*
 * Lists all semi-products as summary DTOs, each with a shift maximum piece count, alongside the
 * generic repository operations for SemiProduct.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Collections.Generic;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfSemiProductDal : EfEntityRepositoryBase<SemiProduct, ZalverexContext>, ISemiProductDal
    {
        public List<SemiProductDto> GetSemiProductWithAmount()
        {
            using (var db = new ZalverexContext())
            {
                // Amount takes ShiftMaxPiece from the first matching detail row, or 0 when no row
                // exists or the value is null; ToList runs the query before the context is
                // disposed.
                return db.SemiProducts.Select(sp => new SemiProductDto
                {
                    SemiProductId = sp.Id,
                    Name = sp.Name,
                    Code = sp.Code,
                    Description = sp.Description,
                    Amount = (int)(db.SemiProductDetails.Where(x => x.SemiProductId == sp.Id).Select(c => c.ShiftMaxPiece).FirstOrDefault() ?? 0)
                }).ToList();
            }
        }
    }
}
