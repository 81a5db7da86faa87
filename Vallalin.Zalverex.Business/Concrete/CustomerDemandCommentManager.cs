/*
 * Serves CustomerDemandComment records by delegating create, read, update and delete to the
 * ICustomerDemandCommentDal injected through the constructor. Nothing is validated or transformed
 * here, so no rules on comments are enforced at this layer.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class CustomerDemandCommentManager : ICustomerDemandCommentService
    {
        // CustomerDemandComment sınıfının IDalı ctor ile _CustomerDemandCommentDal ye atandı
        private ICustomerDemandCommentDal _customerDemandCommentDal;

        public CustomerDemandCommentManager(ICustomerDemandCommentDal CustomerDemandCommentDal)
        {
            _customerDemandCommentDal = CustomerDemandCommentDal;

        }

        /// <summary>
        /// Hands back whatever the data layer returns from its Add.
        /// </summary>
        public CustomerDemandComment Add(CustomerDemandComment entity)
        {
            return _customerDemandCommentDal.Add(entity);
        }

        public void Delete(CustomerDemandComment entitiy)
        {
            _customerDemandCommentDal.Delete(entitiy);
        }

        public CustomerDemandComment Get(int id)
        {
            // The id is turned into a predicate on Id, so the data layer's predicate-based Get can
            // serve key lookups.
            return _customerDemandCommentDal.Get(p => p.Id == id);
        }

        public List<CustomerDemandComment> GetAll(Expression<Func<CustomerDemandComment, bool>> filter = null)
        {
            return _customerDemandCommentDal.GetList(filter);
        }

        public void Update(CustomerDemandComment entity)
        {
            _customerDemandCommentDal.Update(entity);
        }
    }
}
