/*
 * Repository contract for Order adding one lookup that returns an OrderDeatilDto for an order id.
 */
using Vallalin.Zalverex.Entities.Concrete;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Core.DataAccess;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IOrderDal : IEntityiRepository<Order>
    {
        OrderDeatilDto GetOrderAllInfo(int orderId);
    }
}
