/*
 * Forwards WasteType create, read, update and delete calls to the IWasteTypeDal injected through
 * the constructor and returns its results unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class WasteTypeManager : IWasteTypeService
    {
        // WasteType sınıfının IDalı ctor ile _WasteTypeDal ye atandı
        private IWasteTypeDal _WasteTypeDal;

        /// <summary>
        /// The dependency is not null-checked, so a null surfaces only when a method first runs.
        /// </summary>
        public WasteTypeManager(IWasteTypeDal WasteTypeDal)
        {
            _WasteTypeDal = WasteTypeDal;

        }

        public WasteType Add(WasteType entity)
        {
            return _WasteTypeDal.Add(entity);
        }

        public void Delete(WasteType entitiy)
        {
            _WasteTypeDal.Delete(entitiy);
        }

        public WasteType Get(int id)
        {
            // Lookup by key becomes a predicate on Id for the data layer's Get.
            return _WasteTypeDal.Get(p => p.Id == id);
        }

        public List<WasteType> GetAll(Expression<Func<WasteType, bool>> filter = null)
        {
            // The filter, null by default, passes through as an expression tree.
            return _WasteTypeDal.GetList(filter);
        }

        public void Update(WasteType entity)
        {
            _WasteTypeDal.Update(entity);
        }
    }
}
