/*
 * Hands semi-product create, read, update and delete calls to ISemiProductDal. It adds a lookup by
 * code and a list that joins in amount data as SemiProductDto. Add returns the entity handed back
 * by the data layer.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SemiProductManager : ISemiProductService
    {
        private readonly ISemiProductDal _SemiProductDal;

        public SemiProductManager(ISemiProductDal SemiProductDal)
        {
            _SemiProductDal = SemiProductDal;
        }

        public SemiProduct Add(SemiProduct entity)
        {
            return _SemiProductDal.Add(entity);
        }

        public void Delete(SemiProduct entitiy)
        {
            _SemiProductDal.Delete(entitiy);
        }

        public SemiProduct Get(int id)
        {
            return _SemiProductDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// The optional filter, null included, goes straight to GetList.
        /// </summary>
        public List<SemiProduct> GetAll(System.Linq.Expressions.Expression<Func<SemiProduct, bool>> filter = null)
        {
            return _SemiProductDal.GetList(filter);
        }

        /// <summary>
        /// Exact match on Code; which row wins among duplicates is up to ISemiProductDal.Get.
        /// </summary>
        public SemiProduct GetByCode(string code)
        {
            return _SemiProductDal.Get(x => x.Code == code);
        }

        /// <summary>
        /// Returns SemiProductDto rows built by the data layer's GetSemiProductWithAmount.
        /// </summary>
        public List<SemiProductDto> GetProductListWithAmount(Expression<Func<SemiProduct, bool>> filter = null)
        {
            return _SemiProductDal.GetSemiProductWithAmount();
        }

        public void Update(SemiProduct entity)
        {
            _SemiProductDal.Update(entity);
        }
    }
}
