/*
 * Forwards CustomerDemandFile operations to the ICustomerDemandFileDal given at construction. The
 * rest of the business code can then depend on ICustomerDemandFileService instead of the data
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerDemandFileManager : ICustomerDemandFileService
    {
        // CustomerDemandFile sınıfının IDalı ctor ile _CustomerDemandFileDal ye atandı
        private ICustomerDemandFileDal _customerDemandFileDal;

        public CustomerDemandFileManager(ICustomerDemandFileDal CustomerDemandFileDal)
        {
            _customerDemandFileDal = CustomerDemandFileDal;

        }

        public CustomerDemandFile Add(CustomerDemandFile entity)
        {
            return _customerDemandFileDal.Add(entity);
        }

        public void Delete(CustomerDemandFile entitiy)
        {
            // Delete passes the entity itself, not an id.
            _customerDemandFileDal.Delete(entitiy);
        }

        public CustomerDemandFile Get(int id)
        {
            return _customerDemandFileDal.Get(p => p.Id == id);
        }

        public List<CustomerDemandFile> GetAll(Expression<Func<CustomerDemandFile, bool>> filter = null)
        {
            // The optional filter stays an expression tree and is handed on untouched, null
            // included, so the data layer alone decides what an absent filter means.
            return _customerDemandFileDal.GetList(filter);
        }

        public void Update(CustomerDemandFile entity)
        {
            _customerDemandFileDal.Update(entity);
        }
    }
}
