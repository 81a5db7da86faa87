/*
 * Forwards Product operations to the IProductDal passed to the constructor and returns its results
 * unchanged, adding no rules of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ProductManager : IProductService
    {
        // Product sınıfının IDalı ctor ile _ProductDal ye atandı
        private IProductDal _productDal;

        public ProductManager(IProductDal ProductDal)
        {
            _productDal = ProductDal;

        }

        public Product Add(Product entity)
        {
            // Returns the data layer's result rather than the argument passed in.
            return _productDal.Add(entity);
        }

        public void Delete(Product entitiy)
        {
            _productDal.Delete(entitiy);
        }

        public Product Get(int id)
        {
            // Expresses lookup by key as a predicate on Id for the data layer's predicate-based
            // Get.
            return _productDal.Get(p => p.Id == id);
        }

        public List<Product> GetAll(Expression<Func<Product, bool>> filter = null)
        {
            return _productDal.GetList(filter);
        }

        public void Update(Product entity)
        {
            _productDal.Update(entity);
        }
    }
}
