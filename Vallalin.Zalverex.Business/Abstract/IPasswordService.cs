/*
 * Declares a password check against a login DTO, which yields a bool, and the hashing of a plain
 * password into a string.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Core.Entities;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IPasswordService
    {
        bool CheckUserPassword(UserInfoDTO loginUserInfoDto);
        string HashPassword(string cleanPassword);
    }
}
