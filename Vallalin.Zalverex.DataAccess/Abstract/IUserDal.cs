/*
 * Repository contract for User adding two UserDetailInfoDto lookups, one by user id and one by
 * user name.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IUserDal:IEntityiRepository<User>
    {
        UserDetailInfoDto GetUserDetailInfo(int userId);
        UserDetailInfoDto GetUserDetailInfo(string userName);
    }
}
