/*
 * Hands stop-type create, read, update and delete calls to IStopTypeDal unchanged. Add returns the
 * entity the data layer hands back.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class StopTypeManager : IStopTypeService
    {
        /// <summary>
        /// Set only in the constructor and read by every method.
        /// </summary>
        private IStopTypeDal _StopTypeDal;

        public StopTypeManager(IStopTypeDal StopTypeDal)
        {
            _StopTypeDal = StopTypeDal;
        }
        public StopType Add(StopType entity)
        {
            return _StopTypeDal.Add(entity);
        }

        public void Delete(StopType entitiy)
        {
            _StopTypeDal.Delete(entitiy);
        }

        public StopType Get(int id)
        {
            return _StopTypeDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// Forwards the optional filter, null included, to GetList.
        /// </summary>
        public List<StopType> GetAll(Expression<Func<StopType, bool>> filter = null)
        {
            return _StopTypeDal.GetList(filter);
        }

        public void Update(StopType entity)
        {
            _StopTypeDal.Update(entity);
        }
    }
}
