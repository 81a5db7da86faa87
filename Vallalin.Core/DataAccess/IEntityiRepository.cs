/*
 * Data-access contract for entity classes with a parameterless constructor, where a null filter
 * means all rows. Paging is split into a page query with a dynamic ordering string and a count
 * that uses the same filter.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Core.Entities;

namespace Vallalin.Core.DataAccess
{
    public interface IEntityiRepository<T> where T : class, IEntity, new()
    {
        T Get(Expression<Func<T, bool>> filter);
        List<T> GetList(Expression<Func<T, bool>> filter = null);
        T Add(T entity);
        T Update(T entity);
        void Delete(T entity);
        List<T> GetListForPaging(string ordering, int start, int length, Expression<Func<T, bool>> filter = null);
        int RowCount(Expression<Func<T, bool>> filter = null);
    }
}
