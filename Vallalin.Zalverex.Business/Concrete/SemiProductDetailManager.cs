/*
 * Semi product detail service that forwards CRUD calls to ISemiProductDetailDal and adds one
 * lookup by the owning semi product.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SemiProductDetailManager : ISemiProductDetailService
    {
        private readonly ISemiProductDetailDal _SemiProductDetailDal;

        public SemiProductDetailManager(ISemiProductDetailDal SemiProductDetailDal)
        {
            _SemiProductDetailDal = SemiProductDetailDal;
        }

        public void Add(SemiProductDetail entity)
        {
            _SemiProductDetailDal.Add(entity);
        }

        public void Delete(SemiProductDetail entitiy)
        {
            _SemiProductDetailDal.Delete(entitiy);
        }

        public SemiProductDetail Get(int id)
        {
            // Uses the detail record's own primary key.
            return _SemiProductDetailDal.Get(p => p.Id == id);
        }

        public List<SemiProductDetail> GetAll(Expression<Func<SemiProductDetail, bool>> filter = null)
        {
            // A null filter is forwarded unchanged to GetList.
            return _SemiProductDetailDal.GetList(filter);
        }

        public SemiProductDetail GetByProductId(int id)
        {
            // Matches SemiProductId rather than the detail's own Id and returns a single record
            // through Get. If several details share one semi product, the data layer's Get decides
            // which one comes back.
            return _SemiProductDetailDal.Get(p => p.SemiProductId == id);
        }

        public void Update(SemiProductDetail entity)
        {
            _SemiProductDetailDal.Update(entity);
        }
    }
}
