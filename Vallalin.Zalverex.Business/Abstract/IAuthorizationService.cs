/*
 * Declares a boolean check of an operation name against a user id, and a call returning an
 * Identity.
 */
using Vallalin.Core.CrossCuttingConcerns.Security;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IAuthorizationService
    {
        bool CheckAuthorization(string operationName, int userId);
        Identity AuthUserData();
    }
}
