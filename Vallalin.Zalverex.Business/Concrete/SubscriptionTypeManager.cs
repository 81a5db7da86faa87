/*
 * Forwards subscription type create, read, update and delete calls unchanged to the injected
 * data-access object. It adds no validation, result wrapping or error handling, so data-access
 * exceptions reach the caller.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class SubscriptionTypeManager : ISubscriptionTypeService
    {
        private ISubscriptionTypeDal _SubscriptionTypeDal;

        public SubscriptionTypeManager(ISubscriptionTypeDal SubscriptionTypeDal)
        {
            _SubscriptionTypeDal = SubscriptionTypeDal;
        }

        public SubscriptionType Add(SubscriptionType entity)
        {
            return _SubscriptionTypeDal.Add(entity);
        }

        public void Delete(SubscriptionType entitiy)
        {
            _SubscriptionTypeDal.Delete(entitiy);
        }

        public SubscriptionType Get(int id)
        {
            // Fetches by the type's own Id through a predicate on Get.
            return _SubscriptionTypeDal.Get(p => p.Id == id);
        }

        public List<SubscriptionType> GetAll(System.Linq.Expressions.Expression<Func<SubscriptionType, bool>> filter = null)
        {
            // Leaving filter null passes null through to GetList.
            return _SubscriptionTypeDal.GetList(filter);
        }

        public void Update(SubscriptionType entity)
        {
            // Update returns nothing, so callers get no sign here of whether any row changed.
            _SubscriptionTypeDal.Update(entity);
        }
    }
}
