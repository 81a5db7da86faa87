/*
 * Employee service that forwards every member to IEmployeeDal. Add returns nothing here, so the
 * caller gets no saved entity back from it.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class EmployeeManager : IEmployeeService
    {
        private readonly IEmployeeDal _employeeDal;

        public EmployeeManager(IEmployeeDal employeeDal)
        {
            _employeeDal = employeeDal;
        }

        public void Add(Employee entity)
        {
            _employeeDal.Add(entity);
        }

        public void Delete(Employee entitiy)
        {
            _employeeDal.Delete(entitiy);
        }

        public Employee Get(int id)
        {
            // Matches on the primary key Id; what happens when no row matches depends on the data
            // layer's Get.
            return _employeeDal.Get(p => p.Id == id);
        }

        public List<Employee> GetAll(Expression<Func<Employee, bool>> filter = null)
        {
            // A null filter is forwarded unchanged.
            return _employeeDal.GetList(filter);
        }

        public void Update(Employee entity)
        {
            _employeeDal.Update(entity);
        }
    }
}
