/*
 * Declares the sticker contract: Add returns the Sticker, alongside update, delete, lookup by
 * integer id, and listing filtered by an optional expression.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IStickerService
    {
        Sticker Add(Sticker entity);

        void Update(Sticker entity);

        void Delete(Sticker entitiy);
        List<Sticker> GetAll(Expression<Func<Sticker,bool>> filter = null);
        Sticker Get(int id);
    }
}
