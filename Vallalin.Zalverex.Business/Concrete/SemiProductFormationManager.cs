/*
 * Manages the formation rows that link a semi-product to its mixtures through
 * ISemiProductFormationDal. Plain create, read, update and delete calls are forwarded unchanged.
 * DeleteBySemiProduct clears all rows of one semi-product, and a DTO query lists which mixtures
 * make one up.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SemiProductFormationManager : ISemiProductFormationService
    {
        /// <summary>
        /// Injected once through the constructor and read by every method.
        /// </summary>
        private readonly ISemiProductFormationDal _SemiProductFormationDal;

        public SemiProductFormationManager(ISemiProductFormationDal SemiProductFormationDal)
        {
            _SemiProductFormationDal = SemiProductFormationDal;
        }

        public SemiProductFormation Add(SemiProductFormation entity)
        {
            return _SemiProductFormationDal.Add(entity);
        }

        public void Delete(SemiProductFormation entitiy)
        {
            _SemiProductFormationDal.Delete(entitiy);
        }

        /// <summary>
        /// Deletes every formation row whose SemiProductId matches, issuing one Delete per row. The
        /// loop runs directly over the GetList result, so a semi-product with no rows deletes
        /// nothing.
        /// </summary>
        public void DeleteBySemiProduct(int semiProductId)
        {
            var formations = _SemiProductFormationDal.GetList(p => p.SemiProductId == semiProductId);
            foreach (var formation in formations)
            {
                _SemiProductFormationDal.Delete(formation);
            }
        }

        public SemiProductFormation Get(int id)
        {
            return _SemiProductFormationDal.Get(p => p.Id == id);
        }

        public List<SemiProductFormation> GetAll(System.Linq.Expressions.Expression<System.Func<SemiProductFormation, bool>> filter = null)
        {
            return _SemiProductFormationDal.GetList(filter);
        }
        /// <summary>
        /// Lists the mixtures that make up semi-product id through GetMixFromSemiProduct, typed as
        /// MixBySemiProductDto.
        /// </summary>
        public List<MixBySemiProductDto> GetListByProductId(int id)
        {
            return _SemiProductFormationDal.GetMixFromSemiProduct(id);
        }

        public void Update(SemiProductFormation entity)
        {
            _SemiProductFormationDal.Update(entity);
        }
    }
}
