/*
 * Fetches a user's stored Password row and wraps it in a UserInfoDTO, using a new ZalverexContext
 * per call.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;
using System.Linq;


namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfPasswordDal:EfEntityRepositoryBase<Password, ZalverexContext>, IPasswordDal
    {
        public UserInfoDTO GetPasswordInfo(int userId)
        {
            using(ZalverexContext context = new ZalverexContext())
            {
                // Returns null when the user has no row; with several rows, the first one found is
                // used.
                return context.Passwords.Where(x => x.UserId == userId).Select(u => new UserInfoDTO {Password= u } ).FirstOrDefault();
                
            }
        }
    }
}
