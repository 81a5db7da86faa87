/*
 * Declares the user account contract. Name and email checks take a UserInfoDTO and return the
 * matched User or a bool. Registration, login, password update and recovery, paged and full
 * listing, counting and detail lookup all report through ServiceResult, while CreateNewUserPass
 * returns nothing.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.Entities;
using System;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IUserService 
    {
        User CheckUserName(UserInfoDTO loginUserInfoDto);
        bool CheckUserEmail(UserInfoDTO loginUserInfoDto);
        ServiceResult AddNewUser(UserInfoDTO userInfoDto);
        void CreateNewUserPass(UserInfoDTO userInfoDto);
        ServiceResult UserLoginProcess(UserInfoDTO userInfoDto);
        /// <summary>
        /// TotalRowsCount takes the same User filter type, so a pager can count rows under the
        /// filter used for the page window that start and lenght set.
        /// </summary>
        ServiceResult UserListForPaging(string ordering, int start, int lenght, Expression<Func<User, bool>> filter = null);
        ServiceResult UserList(Expression<Func<User, bool>> filter = null);
        ServiceResult TotalRowsCount(Expression<Func<User, bool>> filter = null);
        ServiceResult GetUserDetailInfo(int userId);
        ServiceResult UpdatePassword(UserInfoDTO userInfoDto);
        ServiceResult RecoverPassword(UserInfoDTO userInfoDto);
    }
}
