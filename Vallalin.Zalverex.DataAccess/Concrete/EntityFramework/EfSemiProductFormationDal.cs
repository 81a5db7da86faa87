/*
 * Returns the mixtures that make up one semi-product, with each formation's rate, by joining
 * formation rows to mixtures in one query on a context the method owns.
 */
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
                // The inner join drops formations whose MixtureId matches no mixture, null ones
                // included, so the int cast below never meets null.
                var result = from formation in context.SemiProductFormations
                             join mix in context.Mixtures
                             on formation.MixtureId equals mix.Id
                             where formation.SemiProductId == semiProductId
                             select new MixBySemiProductDto
                             {
                                 Id = formation.Id,
                                 MixtureCode = mix.Code,
                                 Rate = formation.Rate ?? 0,
                                 MixtureName = mix.Name,
                                 MixtureId = (int)formation.MixtureId
                             };

                // Materializing here is required because the context is disposed when the using
                // block ends.
                return result.ToList();
            }
        }
    }
}
