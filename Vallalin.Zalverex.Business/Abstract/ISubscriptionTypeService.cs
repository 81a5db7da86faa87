/*
 * Declares the subscription type contract: Add returns the SubscriptionType, alongside update,
 * delete, lookup by integer id, and optionally filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISubscriptionTypeService
    {
        SubscriptionType Add(SubscriptionType entity);

        void Update(SubscriptionType entity);

        void Delete(SubscriptionType entitiy);
        List<SubscriptionType> GetAll(Expression<Func<SubscriptionType,bool>> filter = null);
        SubscriptionType Get(int id);
    }
}
