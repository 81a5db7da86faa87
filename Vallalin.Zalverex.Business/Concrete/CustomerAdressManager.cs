/*
 * Exposes CustomerAddress records through ICustomerAdressService, passing every call straight to
 * the ICustomerAddressDal supplied at construction. Besides lookup by Id it offers lookup by
 * CustomerId, and both are built as predicates for the same data-layer Get.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerAdressManager : ICustomerAdressService
    {
        // CustomerAddress sınıfının IDalı ctor ile _CustomerAdressDal ye atandı
        private ICustomerAddressDal _customerAdressDal;

        public CustomerAdressManager(ICustomerAddressDal CustomerAdressDal)
        {
            _customerAdressDal = CustomerAdressDal;

        }

        /// <summary>
        /// Returns the data layer's result, not the argument itself.
        /// </summary>
        public CustomerAddress Add(CustomerAddress entity)
        {
            return _customerAdressDal.Add(entity);
        }

        public void Delete(CustomerAddress entitiy)
        {
            _customerAdressDal.Delete(entitiy);
        }

        public CustomerAddress Get(int id)
        {
            return _customerAdressDal.Get(p => p.Id == id);
        }

        public List<CustomerAddress> GetAll(Expression<Func<CustomerAddress, bool>> filter = null)
        {
            return _customerAdressDal.GetList(filter);
        }

        public void Update(CustomerAddress entity)
        {
            _customerAdressDal.Update(entity);
        }

        /// <summary>
        /// Matches on CustomerId rather than Id and returns a single address. If several rows share
        /// that CustomerId, ICustomerAddressDal.Get decides which one comes back.
        /// </summary>
        public CustomerAddress GetByCustomerId(int customerId)
        {
            return _customerAdressDal.Get(p => p.CustomerId == customerId);
        }
    }
}
