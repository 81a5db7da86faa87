using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Collections.Generic;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfSemiProductFormationDal : EfEntityRepositoryBase<SemiProductFormation, ZalverexContext>, ISemiProductFormationDal
    {
        public List<MixBySemiProductDto> GetMixFromSemiProduct(int semiProductId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                var result = from product in context.SemiProductFormations
                             join mix in context.Mixtures
                             on product.MixtureId equals mix.Id
                             where product.SemiProductId == semiProductId
                             select new MixBySemiProductDto
                             {
                                 Id = product.Id,
                                 MixtureCode = mix.Code,
                                 Rate = product.Rate ?? 0,
                                 MixtureName = mix.Name,
                                 MixtureId = (int)product.MixtureId
                             };

                return result.ToList();
            }
        }
    }
}
