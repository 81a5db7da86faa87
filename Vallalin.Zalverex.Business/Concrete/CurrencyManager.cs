/*
 * Gives Currency records a service surface by forwarding each create, read, update and delete call
 * to the ICurrencyDal received in the constructor, adding no checks or logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CurrencyManager : ICurrencyService
    {
        // Currency sınıfının IDalı ctor ile _CurrencyDal ye atandı
        private ICurrencyDal _currencyDal;

        /// <summary>
        /// The dependency is stored without a null check, so a null here only shows up as a
        /// NullReferenceException on the first method call.
        /// </summary>
        public CurrencyManager(ICurrencyDal CurrencyDal)
        {
            _currencyDal = CurrencyDal;

        }

        public Currency Add(Currency entity)
        {
            return _currencyDal.Add(entity);
        }

        public void Delete(Currency entitiy)
        {
            _currencyDal.Delete(entitiy);
        }

        public Currency Get(int id)
        {
            return _currencyDal.Get(p => p.Id == id);
        }

        public List<Currency> GetAll(Expression<Func<Currency, bool>> filter = null)
        {
            return _currencyDal.GetList(filter);
        }

        public void Update(Currency entity)
        {
            _currencyDal.Update(entity);
        }
    }
}
