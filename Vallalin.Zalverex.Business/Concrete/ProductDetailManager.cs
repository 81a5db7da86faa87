/*
 * Delegates ProductDetail create, read, update and delete to the IProductDetailDal given at
 * construction, which keeps the service interface apart from the data-access implementation.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ProductDetailManager : IProductDetailService
    {
        // ProductDetail sınıfının IDalı ctor ile _ProductDetailDal ye atandı
        private IProductDetailDal _productDetailDal;

        /// <summary>
        /// The same instance serves every later call, and it is not checked for null.
        /// </summary>
        public ProductDetailManager(IProductDetailDal ProductDetailDal)
        {
            _productDetailDal = ProductDetailDal;

        }

        public ProductDetail Add(ProductDetail entity)
        {
            return _productDetailDal.Add(entity);
        }

        public void Delete(ProductDetail entitiy)
        {
            _productDetailDal.Delete(entitiy);
        }

        public ProductDetail Get(int id)
        {
            return _productDetailDal.Get(p => p.Id == id);
        }

        public List<ProductDetail> GetAll(Expression<Func<ProductDetail, bool>> filter = null)
        {
            // The filter keeps its expression-tree form on the way down, so the data layer can
            // translate it instead of only running it.
            return _productDetailDal.GetList(filter);
        }

        public void Update(ProductDetail entity)
        {
            _productDetailDal.Update(entity);
        }
    }
}
