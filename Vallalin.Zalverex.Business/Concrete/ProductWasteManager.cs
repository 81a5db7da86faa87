/*
 * Product waste service that forwards each call to IProductWasteDal. Its GetListById returns the
 * same ProductStopWasteDto type as the stop service, so both services hand out rows of one DTO
 * shape.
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
    public class ProductWasteManager : IProductWasteService
    {
        private IProductWasteDal _ProductWasteDal;

        public ProductWasteManager(IProductWasteDal ProductWasteDal)
        {
            _ProductWasteDal = ProductWasteDal;
        }

        public ProductWaste Add(ProductWaste entity)
        {
            // What Add returns is the data layer's result, not necessarily the argument itself.
            return _ProductWasteDal.Add(entity);
        }

        public void Delete(ProductWaste entitiy)
        {
            _ProductWasteDal.Delete(entitiy);
        }

        public ProductWaste Get(int id)
        {
            return _ProductWasteDal.Get(p => p.Id == id);
        }

        public List<ProductWaste> GetAll(Expression<Func<ProductWaste, bool>> filter = null)
        {
            // A null filter is passed through unchanged, so the data layer decides what an absent
            // filter returns.
            return _ProductWasteDal.GetList(filter);
        }

        public List<ProductStopWasteDto> GetListById(int id)
        {
            // Both the meaning of id and the projection into the DTO are defined in the data
            // layer.
            return _ProductWasteDal.GetListById(id);
        }

        public void Update(ProductWaste entity)
        {
            _ProductWasteDal.Update(entity);
        }
    }
}
