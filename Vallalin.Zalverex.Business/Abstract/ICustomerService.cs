/*
 * Declares customer operations in two groups. Update, delete, id lookup and filtered listing work
 * on Customer entities directly. Argument-less add, first-time add from a DTO, title lookup by
 * customer id, and paged, unpaged and counted listing over CustomerListView all return a
 * ServiceResult. The three CustomerListView calls share one filter type.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface ICustomerService
    {
        ServiceResult Add();
        ServiceResult FirstCustomerAdd(CustomerFirstAddDTO entity);
        void Update(Customer entity);
        void Delete(Customer entitiy);
        List<Customer> GetAll(Expression<Func<Customer, bool>> filter = null);
        Customer Get(int id);

        ServiceResult GetCustomerTitle(int customerId);
        ServiceResult CustomerListForPaging(string ordering, int start, int lenght, Expression<Func<CustomerListView, bool>> filter = null);
        ServiceResult CustomerList(Expression<Func<CustomerListView, bool>> filter = null);
        ServiceResult TotalRowsCount(Expression<Func<CustomerListView, bool>> filter = null);
    }
}
