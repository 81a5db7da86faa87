/*
 * Repository contract for UserRole adding UserRolesDescriptionDto rows for a user id and a bool
 * check on user and role ids.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;
using System.Collections.Generic;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IUserRoleDal:IEntityiRepository<UserRole>
    {
        List<UserRolesDescriptionDto> UserRoleDescription(int userId);
        bool Control(int userId, int roleId);
    }
}
