/*
 * Binds SubscriptionType and ZalverexContext to the generic repository base behind
 * ISubscriptionTypeDal, adding no members.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfSubscriptionTypeDal : EfEntityRepositoryBase<SubscriptionType, ZalverexContext>, ISubscriptionTypeDal
    {

    }
}
