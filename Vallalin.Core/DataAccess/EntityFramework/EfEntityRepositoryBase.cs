/*
 * Generic Entity Framework Core repository in which every method creates its own TContext, runs
 * one query or one SaveChanges, and disposes the context before returning. Reads use AsNoTracking
 * and return detached entities, and writes attach the given object and set its state without
 * loading the row first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Vallalin.Core.Entities;

namespace Vallalin.Core.DataAccess.EntityFramework
{
    public class EfEntityRepositoryBase<TEntity, TContext> : IEntityiRepository<TEntity>
        where TEntity : class, IEntity, new()
        where TContext : DbContext, new()
    {
        public TEntity Get(Expression<Func<TEntity, bool>> filter)
        {
            using (var context = new TContext())
            {
                // Null when no row matches; with several matches, whichever row the database
                // returns first.
                return context.Set<TEntity>().AsNoTracking().FirstOrDefault(filter);
            }
        }

        public List<TEntity> GetList(Expression<Func<TEntity, bool>> filter = null)
        {
            using (var context = new TContext())
            {
                var query = context.Set<TEntity>().AsNoTracking();
                return filter == null ? query.ToList() : query.Where(filter).ToList();
            }
        }

        public TEntity Add(TEntity entity)
        {
            using (var context = new TContext())
            {
                // The insert happens on SaveChanges, and EF writes store-generated keys back into
                // this object, so the returned entity carries them.
                context.Entry(entity).State = EntityState.Added;
                context.SaveChanges();
                return entity;
            }
        }

        public TEntity Update(TEntity entity)
        {
            using (var context = new TContext())
            {
                // Modified marks every mapped property, so the entity must hold all current
                // values; if no row has its key, SaveChanges throws a concurrency exception.
                context.Entry(entity).State = EntityState.Modified;
                context.SaveChanges();
                return entity;
            }
        }

        public void Delete(TEntity entity)
        {
            using (var context = new TContext())
            {
                context.Entry(entity).State = EntityState.Deleted;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// start is the number of rows skipped and length is the page size: start 20 with length 10
        /// returns rows 21 to 30 of the filtered, ordered set.
        /// </summary>
        public List<TEntity> GetListForPaging(string ordering, int start, int length, Expression<Func<TEntity, bool>> filter = null)
        {
            using (var context = new TContext())
            {
                IQueryable<TEntity> query = context.Set<TEntity>().AsNoTracking();
                if (filter != null)
                {
                    query = query.Where(filter);
                }
                if (!string.IsNullOrWhiteSpace(ordering))
                {
                    // ordering is a System.Linq.Dynamic.Core string such as "Name desc, Id"; when
                    // it is empty, Skip and Take follow whatever order the database returns.
                    query = query.OrderBy(ordering);
                }
                return query.Skip(start).Take(length).ToList();
            }
        }

        public int RowCount(Expression<Func<TEntity, bool>> filter = null)
        {
            using (var context = new TContext())
            {
                // Counts in the database; passing GetListForPaging's filter gives the total behind
                // its pages.
                return filter == null ? context.Set<TEntity>().Count() : context.Set<TEntity>().Count(filter);
            }
        }
    }
}
