/*
 * Product stop service that forwards each call to IProductStopDal. Add returns the entity that the
 * data layer hands back. GetListById returns ProductStopWasteDto rows built by the data layer
 * rather than ProductStop entities.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ProductStopManager : IProductStopService
    {
        private IProductStopDal _ProductStopDal;

        public ProductStopManager(IProductStopDal ProductStopDal)
        {
            _ProductStopDal = ProductStopDal;
        }

        public ProductStop Add(ProductStop entity)
        {
            return _ProductStopDal.Add(entity);
        }

        public void Delete(ProductStop entitiy)
        {
            _ProductStopDal.Delete(entitiy);
        }

        public ProductStop Get(int id)
        {
            // Matches on the stop's primary key Id.
            return _ProductStopDal.Get(p => p.Id == id);
        }

        public List<ProductStop> GetAll(Expression<Func<ProductStop, bool>> filter = null)
        {
            // A null filter passes through to GetList unchanged.
            return _ProductStopDal.GetList(filter);
        }

        public List<ProductStopWasteDto> GetListById(int id)
        {
            // Which column the id is compared against, and how the DTO is projected, are both
            // defined in the data layer.
            return _ProductStopDal.GetListById(id);
        }

        public void Update(ProductStop entity)
        {
            _ProductStopDal.Update(entity);
        }
    }
}
