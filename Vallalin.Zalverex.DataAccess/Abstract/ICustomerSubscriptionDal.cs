/*
 * Repository contract for CustomerSubscription with no members beyond IEntityiRepository.
 */
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface ICustomerSubscriptionDal : IEntityiRepository<CustomerSubscription>
    {
    }
}
