/*
 * Manages the formation rows of a mixture through IMixtureFormationDal. Most methods forward
 * create, read, update and delete calls unchanged. DeleteByMixture removes every row of one
 * mixture, and two queries return a mixture's components as DTOs. DeleteByMixture is the only
 * method with logic of its own.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class MixtureFormationManager : IMixtureFormationService
    {
        /// <summary>
        /// Injected once through the constructor and shared by every method.
        /// </summary>
        private readonly IMixtureFormationDal _MixtureFormationDal;

        public MixtureFormationManager(IMixtureFormationDal MixtureFormationDal)
        {
            _MixtureFormationDal = MixtureFormationDal;
        }

        public MixtureFormation Add(MixtureFormation entity)
        {
            return _MixtureFormationDal.Add(entity);
        }

        public void Delete(MixtureFormation entitiy)
        {
            _MixtureFormationDal.Delete(entitiy);
        }

        /// <summary>
        /// Removes all rows whose MixId equals mixtureId with one Delete call per row. For example,
        /// a mixture with three formation rows triggers three separate deletes.
        /// </summary>
        public void DeleteByMixture(int mixtureId)
        {
            var formations = _MixtureFormationDal.GetList(p => p.MixId == mixtureId);
            // Skips the loop when GetList yields null; an empty list also deletes nothing.
            if (formations != null)
            {
                foreach (var formation in formations)
                {
                    _MixtureFormationDal.Delete(formation);
                }
            }
        }

        public MixtureFormation Get(int id)
        {
            return _MixtureFormationDal.Get(p => p.Id == id);
        }

        public List<MixtureFormation> GetAll(System.Linq.Expressions.Expression<System.Func<MixtureFormation, bool>> filter = null)
        {
            return _MixtureFormationDal.GetList(filter);
        }

        /// <summary>
        /// Returns the component rows of one mixture, shaped as ComponentByMixIdDto by the data
        /// layer.
        /// </summary>
        public List<ComponentByMixIdDto> GetCompListByMixId(int mixId)
        {
            return _MixtureFormationDal.GetCompByMixId(mixId);
        }

        /// <summary>
        /// Calls GetCompFromMix. Its rows share the MixBySemiProductDto type with
        /// SemiProductFormationManager.GetListByProductId.
        /// </summary>
        public List<MixBySemiProductDto> GetListByMixId(int id)
        {
            return _MixtureFormationDal.GetCompFromMix(id);
        }

        public void Update(MixtureFormation entity)
        {
            _MixtureFormationDal.Update(entity);
        }
    }
}
