/*
 * Declares the product waste contract: Add returns the ProductWaste, with update, delete, and
 * lookup by id or filter. GetListById yields the same ProductStopWasteDto shape that the product
 * stop contract uses.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IProductWasteService
    {
        ProductWaste Add(ProductWaste entity);

        void Update(ProductWaste entity);

        void Delete(ProductWaste entitiy);
        List<ProductWaste> GetAll(Expression<Func<ProductWaste,bool>> filter = null);
        ProductWaste Get(int id);
        List<ProductStopWasteDto> GetListById(int id);
    }
}
