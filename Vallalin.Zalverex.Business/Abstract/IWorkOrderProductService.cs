/*
 * Declares the work order product contract: Add returns the entity, while Update and Delete report
 * through ServiceResult. GetProductionStatusOfSmPrd returns WorkOrderDetailDto rows for a year, a
 * month and a semi-product id.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IWorkOrderProductService
    {
        WorkOrderProduct Add(WorkOrderProduct entity);
        ServiceResult Update(WorkOrderProduct entity);
        List<WorkOrderProduct> GetList(Expression<Func<WorkOrderProduct, bool>> filter = null);
        WorkOrderProduct Get(int id);
        ServiceResult Delete(WorkOrderProduct entity);
        List<WorkOrderDetailDto> GetProductionStatusOfSmPrd(int year, int month, int smId);
    }
}
