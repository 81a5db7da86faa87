/*
 * Service for the links between machines and semi products, backed by IMachineSemiProductDal.
 * Besides plain CRUD, it can list or delete every link of one semi product. It can also ask the
 * data layer which machines are available for a semi product.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class MachineSemiProductManager : IMachineSemiProductService
    {
        private readonly IMachineSemiProductDal _MachineSemiProductDal;

        public MachineSemiProductManager(IMachineSemiProductDal MachineSemiProductDal)
        {
            _MachineSemiProductDal = MachineSemiProductDal;
        }

        public void Add(MachineSemiProduct entity)
        {
            _MachineSemiProductDal.Add(entity);
        }

        public void Delete(MachineSemiProduct entitiy)
        {
            _MachineSemiProductDal.Delete(entitiy);
        }

        public void DeleteAllBySemiProduct(int id)
        {
            // Loads every link for the semi product first and then deletes them one Delete call at
            // a time. If there are no links, the loop does nothing.
            foreach (var item in _MachineSemiProductDal.GetList(p => p.SemiProductId == id))
            {
                _MachineSemiProductDal.Delete(item);
            }
        }

        public MachineSemiProduct Get(int id)
        {
            return _MachineSemiProductDal.Get(p => p.Id == id);
        }

        public List<MachineSemiProduct> GetAll(Expression<Func<MachineSemiProduct, bool>> filter = null)
        {
            return _MachineSemiProductDal.GetList(filter);
        }

        public List<MachineSemiProduct> GetAllBySemiProduct(int id)
        {
            // Same predicate as the delete loop above, so it returns exactly the rows that
            // DeleteAllBySemiProduct would remove.
            return _MachineSemiProductDal.GetList(p => p.SemiProductId == id);
        }

        public List<Machine> GetAvaibleMachineBySmp(int semiProductId)
        {
            // Which machines count as available is decided entirely in the data layer.
            return _MachineSemiProductDal.GetAvaibleMachineBySmp(semiProductId);
        }

        public void Update(MachineSemiProduct entity)
        {
            _MachineSemiProductDal.Update(entity);
        }
    }
}
