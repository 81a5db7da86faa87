/*
 * Routes InduvidualCustomer operations through IInduvidualCustomerService to the
 * IInduvidualCustomerDal held since construction. Every method is a one-line delegation, so the
 * data layer decides what happens on missing rows, nulls or failures.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class InduvidualCustomerManager : IInduvidualCustomerService
    {
        // InduvidualCustomer sınıfının IDalı ctor ile _InduvidualCustomerDal ye atandı
        private IInduvidualCustomerDal _induvidualCustomerDal;

        /// <summary>
        /// The dependency is stored as given, and a null argument is not caught here.
        /// </summary>
        public InduvidualCustomerManager(IInduvidualCustomerDal InduvidualCustomerDal) 
        {
            _induvidualCustomerDal = InduvidualCustomerDal;

        }

        public InduvidualCustomer Add(InduvidualCustomer entity)
        {
            // The returned entity comes from the data layer, so callers can use what it hands back
            // instead of the object they passed in.
            return _induvidualCustomerDal.Add(entity);
        }

        public void Delete(InduvidualCustomer entitiy)
        {
            _induvidualCustomerDal.Delete(entitiy);
        }

        public InduvidualCustomer Get(int id)
        {
            return _induvidualCustomerDal.Get(p => p.Id == id);
        }

        public List<InduvidualCustomer> GetAll(Expression<Func<InduvidualCustomer, bool>> filter = null)
        {
            return _induvidualCustomerDal.GetList(filter);
        }

        public void Update(InduvidualCustomer entity)
        {
            _induvidualCustomerDal.Update(entity);
        }
    }
}
