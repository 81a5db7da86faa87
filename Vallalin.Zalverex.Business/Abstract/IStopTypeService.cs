/*
 * Declares the stop type contract: Add returns the StopType, alongside update, delete, lookup by
 * integer id, and optionally filtered listing.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IStopTypeService
    {
        StopType Add(StopType entity);

        void Update(StopType entity);

        void Delete(StopType entitiy);
        List<StopType> GetAll(Expression<Func<StopType,bool>> filter = null);
        StopType Get(int id);
    }
}
