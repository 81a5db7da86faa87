/*
 * Handles user accounts on top of the user and password data layers: registration, login checks,
 * listing and paging, detail lookup, and password change and reset. Every method that returns a
 * ServiceResult first clears the single _serviceResult instance held by the manager and then fills
 * it, so each call overwrites the object returned by the previous call. Passwords are kept in a
 * separate Password row linked by UserId. Every password write hashes the user name joined with
 * the password text through IPasswordService. AddNewUser runs its checks in order and then hands
 * off to CreateNewUserPass, which writes both rows and sets the success result.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Business.Aspects.Postsharp;
using Vallalin.Zalverex.Business.BusinessAspect.Postsharp;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Constants;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class UserManager : IUserService
    {
        readonly IUserDal _userDal;
        readonly IPasswordDal _passwordDal;
        readonly IPasswordService _passwordService;
        IAuthorizationService _authorizationService;

        /// <summary>
        /// Single result object reused by every ServiceResult-returning method. Callers get this
        /// same reference, so a result must be read before the next call on the same manager.
        /// </summary>
        readonly ServiceResult _serviceResult = new ServiceResult();

        public UserManager(IUserDal userDal, IPasswordDal passwordDal, IPasswordService passwordService, IAuthorizationService authorizationService)
        {
            _userDal = userDal;
            _passwordDal = passwordDal;
            _passwordService = passwordService;
            _authorizationService = authorizationService;

        }


        /// <summary>
        /// Returns the stored User whose UserName equals the one in the DTO, or null when none
        /// matches. UserLoginProcess relies on that null to reject the login.
        /// </summary>
        public User CheckUserName(UserInfoDTO loginUserInfoDto)
        {
           return _userDal.Get(x => x.UserName == loginUserInfoDto.User.UserName);
        }

        /// <summary>
        /// Same kind of lookup, by email, reduced to whether a match exists.
        /// </summary>
        public bool CheckUserEmail(UserInfoDTO loginUserInfoDto)
        {
            return _userDal.Get(x => x.Email == loginUserInfoDto.User.Email) != null;
        }



        /// <summary>
        /// The aspect attributes name Admin and Moderator as the allowed roles and wrap the call in
        /// a transaction scope aspect. Inside, the checks run in order: password match, then email,
        /// then user name. The method returns at the first failure, so at most one error code is
        /// set.
        /// </summary>
        [AuthorizeAspect(authorizations = new string[]{ERPRoles.Admin,ERPRoles.Moderator})]
        [DbTransactionScopeAspect]

        public ServiceResult AddNewUser(UserInfoDTO userInfoDto)
        {
            var authUserName = _authorizationService.AuthUserData().FirstName;
            _serviceResult.Clear();

            try
            {
                // PasswordHash still holds the text the user typed at this point. It is compared
                // with RePassword before any database access.
                if (userInfoDto.Password.PasswordHash != userInfoDto.Password.RePassword)
                {
                    _serviceResult.ReturnCode = ReturnResult.UserPasswordsNotSame;
                    _serviceResult.AlertType = ReturnMessage.Danger;
                    _serviceResult.ReturnMessage = ReturnMessage.UserPasswordsNotSameMessage;
                    return _serviceResult;
                }

                if (IsEmailInUse(userInfoDto.User.Email))
                {
                    _serviceResult.ReturnCode = ReturnResult.UserEmailAdressInUse;
                    _serviceResult.AlertType = ReturnMessage.Danger;
                    _serviceResult.ReturnMessage = ReturnMessage.UserEmailAdressInUseMessage;
                    return _serviceResult;
                }

                if (IsUserNameInUse(userInfoDto.User.UserName))
                {
                    _serviceResult.ReturnCode = ReturnResult.UserNameInUse;
                    _serviceResult.AlertType = ReturnMessage.Danger;
                    _serviceResult.ReturnMessage = ReturnMessage.UserNameInUseMessage;
                    return _serviceResult;
                }

                // On success the result is the one CreateNewUserPass fills with ProcessOk, and
                // that result is returned below.
                CreateNewUserPass(userInfoDto);
            }
            catch (Exception)
            {
             
                // Any exception from the lookups or the inserts becomes a generic process error.
                // The exception itself is not kept.
                _serviceResult.ReturnCode = ReturnResult.ProcessExceptionError;
                _serviceResult.AlertType = ReturnMessage.Danger;
                _serviceResult.ReturnMessage = ReturnMessage.ProcessExceptionErrorMessage;
                return _serviceResult;
            }

            return _serviceResult;

        }

        public bool IsEmailInUse(string userEmail)
        {
            var result = _userDal.Get(x => x.Email == userEmail);

            return result != null;
        }

        public bool IsUserNameInUse(string userName)
        {
            var result = _userDal.Get(x => x.UserName == userName);

            return result != null;
        }

        [DbTransactionScopeAspect]
        public void CreateNewUserPass(UserInfoDTO userInfoDto)
        {


            // The user must be inserted first because the password row needs the Id that Add
            // returns.
            userInfoDto.User.CreateDate = DateTime.Now;
            userInfoDto.User.IsActive = true;
            var createdUser = _userDal.Add(userInfoDto.User);

            // The hash input is the user name followed by the typed password. For example, user
            // name "u1" and password "pw1" give the input "u1pw1". UpdatePassword and
            // RecoverPassword build the input the same way.
            var password = new Password

            {
                ModifiedDate = DateTime.Now,
                PasswordHash = _passwordService.HashPassword(userInfoDto.User.UserName + userInfoDto.Password.PasswordHash),
                UserId = createdUser.Id
            };
            _passwordDal.Add(password);
            _serviceResult.ReturnCode = ReturnResult.ProcessOk;
            _serviceResult.AlertType = ReturnMessage.Success;
            _serviceResult.ReturnMessage = "Kullanıcı Ekleme İşlemi Başarıyla Tamamlandı";

        }


        public ServiceResult UserLoginProcess(UserInfoDTO userInfoDto)
        {
            _serviceResult.Clear();

            // The lookup is by user name only. The password is checked afterwards against the
            // stored record.
            var result = CheckUserName(userInfoDto);

            if (result != null)
            {
                // The DTO's User is replaced with the stored record, so the password check works
                // with the database entity and not the posted one.
                userInfoDto.User = result;
                if (!_passwordService.CheckUserPassword(userInfoDto))
                {
                  
                    _serviceResult.AlertType = ReturnMessage.Danger;
                    _serviceResult.ReturnCode = ReturnResult.ClientNameOrPasswordIsWrong;
                    _serviceResult.ReturnMessage = ReturnMessage.ClientNameOrPasswordIsWrong;

                }
            }
            else
            {
               
                
                // An unknown user name and a wrong password produce the same code and message.
                _serviceResult.AlertType = ReturnMessage.Danger;
                _serviceResult.ReturnCode = ReturnResult.ClientNameOrPasswordIsWrong;
                _serviceResult.ReturnMessage = ReturnMessage.ClientNameOrPasswordIsWrong;

            }

            // When the password matches, nothing is set after Clear, so a successful login is
            // recognised only by the absence of the error code.
            return _serviceResult;
        }

        public ServiceResult UserListForPaging(string ordering, int start, int lenght, Expression<Func<User, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                // Ordering, start and length are passed to the data layer unchanged. The error
                // branch sets a code and message but no AlertType.
                _serviceResult.ResultValue = _userDal.GetListForPaging(ordering,start,lenght,filter);
                _serviceResult.AlertType = ReturnMessage.Success;
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;


            }
            catch (Exception)
            {

                _serviceResult.ReturnCode = ReturnResult.GetUserListPagingExceptionError;
                _serviceResult.ReturnMessage =
                    ReturnMessage.GetUserListPagingExceptionErrorMessage;
            }

            return _serviceResult;
        }

        public ServiceResult UserList(Expression<Func<User, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                _serviceResult.ResultValue = _userDal.GetList(filter);
                _serviceResult.AlertType = ReturnMessage.Success;
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;


            }
            catch (Exception)
            {

               _serviceResult.ReturnCode = ReturnResult.GetUserListExceptionError;
                _serviceResult.ReturnMessage =
                    ReturnMessage.GetUserListExceptionErrorMessage;
            }

            return _serviceResult;
        }

        public ServiceResult TotalRowsCount(Expression<Func<User, bool>> filter = null)
        {
            _serviceResult.Clear();
            try
            {
                // ResultValue holds the RowCount for the same filter, so a pager can pair it with
                // UserListForPaging.
                _serviceResult.ResultValue = _userDal.RowCount(filter);
                _serviceResult.AlertType = ReturnMessage.Success;
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;


            }
            catch (Exception)
            {

                _serviceResult.ReturnCode = ReturnResult.GetUserListTotalRowCountExceptionError;
                _serviceResult.ReturnMessage =
                    ReturnMessage.GetUserListTotalRowCountExceptionErrorMessage;
            }

            return _serviceResult;
        }

        public ServiceResult GetUserDetailInfo(int userId)
        {
            _serviceResult.Clear();

            try
            {
                _serviceResult.ResultValue = _userDal.GetUserDetailInfo(userId);
                _serviceResult.AlertType = ReturnMessage.Success;
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;

                

            }
            catch (Exception e)
            {
                // The exception text is appended to the message, so the message carries the
                // exception details.
                _serviceResult.ReturnCode = ReturnResult.GetUserDetailInfoExceptionError;
                _serviceResult.ReturnMessage =
                    ReturnMessage.GetUserDetailInfoExceptionErrorMessage + e;
            }
           
            return _serviceResult;
        }

        public  ServiceResult UpdatePassword(UserInfoDTO userInfoDto)
        {
            _serviceResult.Clear();
            try
            {
                // Here a mismatch is reported as a Warning, unlike the Danger used by AddNewUser.
                if (userInfoDto.Password.PasswordHash != userInfoDto.Password.RePassword)
                {
                    _serviceResult.ReturnCode = ReturnResult.UserPasswordsNotSame;
                    _serviceResult.AlertType = ReturnMessage.Warning;
                    _serviceResult.ReturnMessage = ReturnMessage.UserPasswordsNotSameMessage;
                    return _serviceResult;
                }
                // The existing password row is loaded only to reuse its Id, so Update overwrites
                // that row instead of adding a new one. If the user has no row, userPassword is
                // null and the dereference throws.
                var userPassword = _passwordDal.Get(x => x.UserId == userInfoDto.User.Id);
                var password = new Password
                {
                    ModifiedDate = DateTime.Now,
                    PasswordHash =
                        _passwordService.HashPassword(userInfoDto.User.UserName + userInfoDto.Password.PasswordHash),
                    UserId = userInfoDto.User.Id,
                    Id = userPassword.Id
                };
                _passwordDal.Update(password);
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;
                _serviceResult.AlertType = ReturnMessage.Success;
                _serviceResult.ReturnMessage = ReturnMessage.UserPasswordUpdateOk;
            }
            catch (Exception)
            {
                // Unlike the other methods, this one rethrows exceptions to the caller instead of
                // turning them into an error result.
                throw;
            }

            return _serviceResult;
        }

        public ServiceResult RecoverPassword(UserInfoDTO userInfoDto)
        {
            _serviceResult.Clear();
            try
            {
                // The user is looked up by user name only. When nothing is found, the result stays
                // cleared and no error code is set.
                var userDetail = _userDal.GetUserDetailInfo(userInfoDto.User.UserName);
                // Keeps the request DTO because userInfoDto is reassigned to the stored password
                // info in the next step.
                var requestUserInfoDto = userInfoDto;
                if (userDetail!=null )
                {
                    userInfoDto = _passwordDal.GetPasswordInfo(userDetail.UserId);
                    // The new hash is built from the request's user name joined with a fixed
                    // literal. It is written over the existing password row, whose Id comes from
                    // GetPasswordInfo.
                    var password = new Password
                    {
                        ModifiedDate = DateTime.Now,
                        PasswordHash =
                            _passwordService.HashPassword(requestUserInfoDto.User.UserName + "123456"),
                        UserId = userDetail.UserId,
                        Id = userInfoDto.Password.Id
                    };
                    _passwordDal.Update(password);
                    _serviceResult.ReturnCode = ReturnResult.ProcessOk;
                    _serviceResult.AlertType = ReturnMessage.Success;
                    _serviceResult.ReturnMessage = ReturnMessage.RecoverPasswordMessage;
                   
                }
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = ReturnResult.ProcessExceptionError;
                _serviceResult.AlertType = ReturnMessage.Danger;
                _serviceResult.ReturnMessage = ReturnMessage.RecoverPasswordExceptionErrorMessage;
            }

            return _serviceResult;
        }

    }
}
