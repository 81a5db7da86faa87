/*
 * Serves ProductPrice records by passing each call through to the IProductPriceDal set in the
 * constructor. Prices are stored and read exactly as given, with no calculation or checks in this
 * class.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ProductPriceManager : IProductPriceService
    {
        // ProductPrice sınıfının IDalı ctor ile _ProductPriceDal ye atandı
        private IProductPriceDal _productPriceDal;

        public ProductPriceManager(IProductPriceDal ProductPriceDal)
        {
            _productPriceDal = ProductPriceDal;

        }

        public ProductPrice Add(ProductPrice entity)
        {
            return _productPriceDal.Add(entity);
        }

        public void Delete(ProductPrice entitiy)
        {
            _productPriceDal.Delete(entitiy);
        }

        public ProductPrice Get(int id)
        {
            // Key lookup becomes the predicate p.Id == id.
            return _productPriceDal.Get(p => p.Id == id);
        }

        public List<ProductPrice> GetAll(Expression<Func<ProductPrice, bool>> filter = null)
        {
            // A null filter is passed through unchanged, so GetList alone decides whether that
            // means every row.
            return _productPriceDal.GetList(filter);
        }

        public void Update(ProductPrice entity)
        {
            _productPriceDal.Update(entity);
        }
    }
}
