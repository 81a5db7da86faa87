/*
 * Lists the components of one mixture by joining MixtureFormations to Components on ComponentId
 * and keeping rows whose MixId equals the given id. Each method opens its own ZalverexContext and
 * projects the joined rows into a different DTO shape. The two methods differ in how they treat a
 * missing Rate.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Collections.Generic;
using System.Linq;


namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfMixtureFormationDal : EfEntityRepositoryBase<MixtureFormation, ZalverexContext>, IMixtureFormationDal
    {
        /// <summary>
        /// Rows whose ComponentId has no matching component are dropped by the inner join, so the
        /// list can hold fewer entries than the mixture's formation rows.
        /// </summary>
        public List<ComponentByMixIdDto> GetCompByMixId(int mixId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                var query = from mix in context.MixtureFormations
                            join comp in context.Components on mix.ComponentId equals comp.Id
                            where mix.MixId == mixId
                            select new ComponentByMixIdDto
                            {
                                Id = mix.Id,
                                ComponentCode = comp.Code,
                                ComponentRate = (decimal)mix.Rate,
                                ComponentId = comp.Id,
                                ComponentName = comp.Name,
                                MixId = (int)mix.MixId
                            };
                // ToList runs the query while the context is still open; returning the unrun query
                // would fail once the context is disposed.
                return query.ToList();
            }

        }

        public List<MixBySemiProductDto> GetCompFromMix(int mixId)
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                var query =

                    from mix in context.MixtureFormations
                    join comp in context.Components on mix.ComponentId equals comp.Id
                    where mix.MixId == mixId
                    select new MixBySemiProductDto
                    {
                        Id = mix.Id,                       
                        MixtureName = comp.Name,
                        MixtureCode = comp.Code,
                        Rate = mix.Rate ?? 0.0M

                    };
                return query.ToList();
            }
        }
    }
}
