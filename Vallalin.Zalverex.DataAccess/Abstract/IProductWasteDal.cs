/*
 * Repository contract for ProductWaste adding a query that returns ProductStopWasteDto rows, the
 * DTO IProductStopDal also returns.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IProductWasteDal : IEntityiRepository<ProductWaste>
    {
        List<ProductStopWasteDto> GetListById(int id);
    }
}
