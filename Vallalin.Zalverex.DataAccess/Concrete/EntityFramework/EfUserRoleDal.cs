/*
 * Adds two user-role queries to the generic repository, and each opens and disposes its own
 * ZalverexContext. One lists the names of the roles a user holds, and the other tells whether a
 * given user holds a given role.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Collections.Generic;
using System.Linq;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfUserRoleDal : EfEntityRepositoryBase<UserRole, ZalverexContext>, IUserRoleDal
    {
        public List<UserRolesDescriptionDto> UserRoleDescription(int userId)
        {
            using (var context = new ZalverexContext())
            {
                // Joins Roles to UserRoles and keeps only this user's rows. A user with no roles
                // gets an empty list, and a repeated UserRole row repeats the name.
                return (from role in context.Roles
                        join userRole in context.UserRoles
                        on role.Id equals userRole.RoleId
                        where userRole.UserId == userId
                        select new UserRolesDescriptionDto
                        {
                            UserRoleDescription = role.Name
                        }).ToList();
            }
        }

        public bool Control(int userId, int roleId)
        {
            using (var context = new ZalverexContext())
            {
                // Any row with both ids means true. For user 5 holding only role 3, Control(5, 3)
                // is true and Control(5, 4) is false.
                var userRole = context.UserRoles.FirstOrDefault(s => s.UserId == userId && s.RoleId == roleId);
                if (userRole!=null)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
