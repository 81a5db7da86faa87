/*
 * Component service that passes every call straight to the injected IComponentDal and adds only
 * the lookup predicates for id and code.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class ComponentManager : IComponentService
    {
        private readonly IComponentDal _ComponentDal;

        public ComponentManager(IComponentDal ComponentDal)
        {
            _ComponentDal = ComponentDal;
        }

        public Component Add(Component entity)
        {
            return _ComponentDal.Add(entity);
        }

        public void Delete(Component entitiy)
        {
            _ComponentDal.Delete(entitiy);
        }

        public Component Get(int id)
        {
            // Matches on Id; what comes back when no row matches is decided by the data layer's
            // Get.
            return _ComponentDal.Get(p => p.Id == id);
        }

        public List<Component> GetAll(Expression<Func<Component, bool>> filter = null)
        {
            // A null filter is passed on unchanged, so the data layer decides whether it means
            // every row.
            return _ComponentDal.GetList(filter);
        }

        public Component GetByCode(string code)
        {
            // Code is matched by exact equality with no trimming or case folding here.
            return _ComponentDal.Get(p => p.Code == code);
        }

        public void Update(Component entity)
        {
            _ComponentDal.Update(entity);
        }
    }
}
