/*
 * Declares the waste type contract: Add returns the WasteType, alongside update, delete, lookup by
 * integer id, and optionally filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IWasteTypeService
    {
        WasteType Add(WasteType entity);

        void Update(WasteType entity);

        void Delete(WasteType entitiy);
        List<WasteType> GetAll(Expression<Func<WasteType,bool>> filter = null);
        WasteType Get(int id);
    }
}
