/*
 * Gives ProductUnit records a service surface by forwarding create, read, update and delete to the
 * IProductUnitDal supplied through the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ProductUnitManager : IProductUnitService
    {
        // ProductUnit sınıfının IDalı ctor ile _ProductUnitDal ye atandı
        private IProductUnitDal _productUnitDal;

        /// <summary>
        /// The dependency is assigned as given, so a null is only noticed on the first method call.
        /// </summary>
        public ProductUnitManager(IProductUnitDal ProductUnitDal)
        {
            _productUnitDal = ProductUnitDal;

        }

        public ProductUnit Add(ProductUnit entity)
        {
            return _productUnitDal.Add(entity);
        }

        public void Delete(ProductUnit entitiy)
        {
            _productUnitDal.Delete(entitiy);
        }

        public ProductUnit Get(int id)
        {
            // The id is wrapped in a predicate on Id, so one predicate-based Get can serve key
            // lookups.
            return _productUnitDal.Get(p => p.Id == id);
        }

        public List<ProductUnit> GetAll(Expression<Func<ProductUnit, bool>> filter = null)
        {
            return _productUnitDal.GetList(filter);
        }

        public void Update(ProductUnit entity)
        {
            // Update returns nothing, so any failure reaches callers only as an exception from the
            // data layer.
            _productUnitDal.Update(entity);
        }
    }
}
