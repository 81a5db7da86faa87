/*
 * Declares the support type contract: Add returns the SupportType, alongside update, delete,
 * lookup by integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ISupportTypeService
    {
        SupportType Add(SupportType entity);

        void Update(SupportType entity);

        void Delete(SupportType entitiy);
        List<SupportType> GetAll(Expression<Func<SupportType,bool>> filter = null);
        SupportType Get(int id);
    }
}
