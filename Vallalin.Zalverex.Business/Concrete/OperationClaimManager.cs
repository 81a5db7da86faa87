/*
 * Keeps OperationClaim records behind IOperationClaimService by handing each call to the
 * IOperationClaimDal received in the constructor. This class adds no checks of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class OperationClaimManager : IOperationClaimService
    {
        // OperationClaim sınıfının IDalı ctor ile _OperationClaimDal ye atandı
        private IOperationClaimDal _operationClaimDal;

        public OperationClaimManager(IOperationClaimDal OperationClaimDal)
        {
            _operationClaimDal = OperationClaimDal;

        }

        public OperationClaim Add(OperationClaim entity)
        {
            return _operationClaimDal.Add(entity);
        }

        public void Delete(OperationClaim entitiy)
        {
            _operationClaimDal.Delete(entitiy);
        }

        public OperationClaim Get(int id)
        {
            // Key lookup is rewritten as the predicate p.Id == id for the data layer's Get, and an
            // id with no row is handled there.
            return _operationClaimDal.Get(p => p.Id == id);
        }

        public List<OperationClaim> GetAll(Expression<Func<OperationClaim, bool>> filter = null)
        {
            // Leaving filter at its default passes null through to GetList.
            return _operationClaimDal.GetList(filter);
        }

        public void Update(OperationClaim entity)
        {
            _operationClaimDal.Update(entity);
        }
    }
}
