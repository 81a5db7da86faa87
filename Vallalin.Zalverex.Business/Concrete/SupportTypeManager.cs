/*
 * Hands SupportType operations to the ISupportTypeDal received at construction. Callers depend on
 * ISupportTypeService while the data layer does the storage work.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SupportTypeManager : ISupportTypeService
    {
        // SupportType sınıfının IDalı ctor ile _SupportTypeDal ye atandı
        private ISupportTypeDal _supportTypeDal;

        public SupportTypeManager(ISupportTypeDal SupportTypeDal)
        {
            _supportTypeDal = SupportTypeDal;

        }

        public SupportType Add(SupportType entity)
        {
            return _supportTypeDal.Add(entity);
        }

        public void Delete(SupportType entitiy)
        {
            // Deletion takes the whole entity, not an id, and passes it on as is.
            _supportTypeDal.Delete(entitiy);
        }

        public SupportType Get(int id)
        {
            return _supportTypeDal.Get(p => p.Id == id);
        }

        public List<SupportType> GetAll(Expression<Func<SupportType, bool>> filter = null)
        {
            // The optional filter is forwarded untouched, null included, as an expression tree the
            // data layer can interpret.
            return _supportTypeDal.GetList(filter);
        }

        public void Update(SupportType entity)
        {
            _supportTypeDal.Update(entity);
        }
    }
}
