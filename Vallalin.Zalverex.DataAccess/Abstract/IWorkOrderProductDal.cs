/*
 * Repository contract for WorkOrderProduct adding one query returning WorkOrderDetailDto rows for
 * a year, month and semi-product id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IWorkOrderProductDal : IEntityiRepository<WorkOrderProduct>
    {
        List<WorkOrderDetailDto> GetProductionStatusOfSmPrd(int year, int month, int smId);
    }
}
