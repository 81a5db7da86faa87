/*
 * Semi product image service that forwards CRUD calls to ISemiProductImageDal and adds one lookup
 * by the owning semi product.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SemiProductImageManager : ISemiProductImageService
    {
        private readonly ISemiProductImageDal _SemiProductImageDal;

        public SemiProductImageManager(ISemiProductImageDal SemiProductImageDal)
        {
            _SemiProductImageDal = SemiProductImageDal;
        }

        public void Add(SemiProductImage entity)
        {
            _SemiProductImageDal.Add(entity);
        }

        public void Delete(SemiProductImage entitiy)
        {
            _SemiProductImageDal.Delete(entitiy);
        }

        public SemiProductImage Get(int id)
        {
            // Uses the image record's own primary key.
            return _SemiProductImageDal.Get(p => p.Id == id);
        }

        public List<SemiProductImage> GetAll(Expression<Func<SemiProductImage, bool>> filter = null)
        {
            // A null filter is forwarded as is.
            return _SemiProductImageDal.GetList(filter);
        }

        public SemiProductImage GetByProductId(int id)
        {
            // Matches SemiProductId, not the image's Id, and yields only one image through Get,
            // whichever one the data layer picks when several match.
            return _SemiProductImageDal.Get(p => p.SemiProductId == id);
        }

        public void Update(SemiProductImage entity)
        {
            _SemiProductImageDal.Update(entity);
        }
    }
}
