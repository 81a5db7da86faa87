/*
 * Repository contract for Password adding a lookup that returns a UserInfoDTO for a user id.
 */
using Vallalin.Core.DataAccess;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.Entities.Concrete.DTOs;

namespace Vallalin.Zalverex.DataAccess.Abstract
{
    public interface IPasswordDal:IEntityiRepository<Password>
    {
        UserInfoDTO GetPasswordInfo(int userId);
    }
}
