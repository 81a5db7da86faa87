/*
 * Adds user queries to the generic repository. Each method opens its own ZalverexContext,
 * inner-joins Users to Titles on TitleId, and projects into UserDetailInfoDto. The result is
 * materialized before the context is disposed. Two lookups return one user, by id or by name, and
 * the third lists users.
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
    public class EfUserDal : EfEntityRepositoryBase<User, ZalverexContext>, IUserDal
    {
        /// <summary>
        /// Returns null when no user has this id, or when the user's TitleId matches no title,
        /// because the join is inner. NameSurname is left unset here.
        /// </summary>
        public UserDetailInfoDto GetUserDetailInfo(int userId)
        {
            using (var context = new ZalverexContext())
            {
                return (from user in context.Users.Where(user => user.Id == userId)
                        join title in context.Titles on user.TitleId equals title.Id
                        select new UserDetailInfoDto
                        {
                            UserId = user.Id,
                            Title = title.TitleName,
                            UserName = user.UserName
                        }).FirstOrDefault();
            }
        }
        /// <summary>
        /// Has the same shape as the id lookup. With no OrderBy, if several users share the name,
        /// the database decides which one comes first.
        /// </summary>
        public UserDetailInfoDto GetUserDetailInfo(string userName)
        {
            using (var context = new ZalverexContext())
            {
                return (from user in context.Users.Where(user => user.UserName == userName)
                        join title in context.Titles on user.TitleId equals title.Id
                        select new UserDetailInfoDto
                        {
                            UserId = user.Id,
                            Title = title.TitleName,
                            UserName = user.UserName
                        }).FirstOrDefault();
            }
        }

        public List<UserDetailInfoDto> GetUserDetailList()
        {
            using (ZalverexContext context = new ZalverexContext())
            {
                // Users with Id 1 or 2 are left out. ToList runs the query while the context is
                // still open.
                return (from user in context.Users.Where(x => x.Id != 1 && x.Id != 2)
                        join title in context.Titles on user.TitleId equals title.Id
                        select new UserDetailInfoDto
                        {
                            UserId = user.Id,
                            UserName = user.UserName,
                            Title = title.TitleName,
                            NameSurname = user.FirstName + " " + user.LastName
                        }).ToList();
            }
        }
    }
}
