/*
 * Declares the operation claim contract: Add returns the OperationClaim, alongside update, delete,
 * lookup by integer id, and listing under a filter expression that callers may omit.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IOperationClaimService
    {
        OperationClaim Add(OperationClaim entity);

        void Update(OperationClaim entity);

        void Delete(OperationClaim entitiy);
        List<OperationClaim> GetAll(Expression<Func<OperationClaim,bool>> filter = null);
        OperationClaim Get(int id);
    }
}
