/*
 * Passes CustomerTelephone create, read, update and delete requests to the ICustomerTelephoneDal
 * supplied by the constructor and returns its results unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerTelephoneManager : ICustomerTelephoneService
    {
        // CustomerTelephone sınıfının IDalı ctor ile _CustomerTelephoneDal ye atandı
        private ICustomerTelephoneDal _customerTelephoneDal;

        public CustomerTelephoneManager(ICustomerTelephoneDal CustomerTelephoneDal)
        {
            _customerTelephoneDal = CustomerTelephoneDal;

        }

        public CustomerTelephone Add(CustomerTelephone entity)
        {
            return _customerTelephoneDal.Add(entity);
        }

        public void Delete(CustomerTelephone entitiy)
        {
            _customerTelephoneDal.Delete(entitiy);
        }

        public CustomerTelephone Get(int id)
        {
            // Builds the predicate p.Id == id. The data layer's Get decides what is returned when
            // no row matches.
            return _customerTelephoneDal.Get(p => p.Id == id);
        }

        public List<CustomerTelephone> GetAll(Expression<Func<CustomerTelephone, bool>> filter = null)
        {
            // When no filter is given, null is forwarded as is, and GetList defines what that
            // yields.
            return _customerTelephoneDal.GetList(filter);
        }

        public void Update(CustomerTelephone entity)
        {
            // Update returns nothing, so callers can learn of a failure only through an exception
            // from the data layer.
            _customerTelephoneDal.Update(entity);
        }
    }
}
