/*
 * Handles sign-in, sign-out, user creation, password change and first-customer sign-up by mapping
 * form models into DTOs and passing them to the injected business services. Each service call
 * returns a ServiceResult in which ReturnCode 0 means success. The actions turn that result into a
 * redirect, an alert on a redisplayed view, or a JSON response. A successful login writes the
 * authentication cookie from the user data, roles and title the services return, and
 * ChangePassword reads that identity back from the current principal.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Filters;
using Vallalin.Zalverex.MvcWebUI.Models.Account;
using Vallalin.Core.CrossCuttingConcerns.Security.Web;
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    public class AccountController : BaseController
    {
        private readonly IPasswordService _passwordService;
        private readonly IUserService _userService;
        private readonly IUserRoleService _userRoleService;
        private readonly ICustomerService _customerService;
        private readonly ICustomerSubscriptionService _customerSubscriptionService;
        private readonly ISubscriptionTypeService _subscriptionTypeService;
        public AccountController(IPasswordService passwordService, IUserService userService, IUserRoleService userRoleService, ICustomerService customerService, ICustomerSubscriptionService customerSubscriptionService, ISubscriptionTypeService subscriptionTypeService)
        {
            _passwordService = passwordService;
            _userService = userService;
            _userRoleService = userRoleService;
            _customerService = customerService;
            _customerSubscriptionService = customerSubscriptionService;
            _subscriptionTypeService = subscriptionTypeService;
        }

        public ActionResult Login()
        {
            return View();
        }
        [HttpPost]
        [AllowAnonymous]
        [ValidateAntiForgeryToken]
        public ActionResult Login(LoginViewModel loginViewModel)
        {
            // LoginUserInfoDto is rebuilt on every post, so any value bound into it is discarded.
            // Only UserName and Pass from the form reach the service, with the entered password
            // placed in PasswordHash.
            loginViewModel.LoginUserInfoDto = new UserInfoDTO();
            loginViewModel.LoginUserInfoDto.User = new User();
            loginViewModel.LoginUserInfoDto.Password = new Password();
            loginViewModel.LoginUserInfoDto.User.UserName = loginViewModel.UserName;
            loginViewModel.LoginUserInfoDto.Password.PasswordHash = loginViewModel.Pass;

            // The same User instance is read after this call for Id, Email, FirstName and
            // LastName, none of which are set here. Those values are whatever UserLoginProcess
            // writes into it.
            ServiceResult result = _userService.UserLoginProcess(loginViewModel.LoginUserInfoDto);

            // Any non-zero code is reported through the result's own alert type and message, and
            // the form is shown again.
            if (result.ReturnCode == 0)
            {
                var userDetailInfo = _userService.GetUserDetailInfo(loginViewModel.LoginUserInfoDto.User.Id).ResultValue as UserDetailInfoDto;
                // The ticket expires 240 minutes (four hours) after the server's local time. It
                // carries the role array, names, user id and the Title from the detail lookup,
                // with a fresh Guid on every login.
                AuthenticationHelper.CreateAuthCookie(Guid.NewGuid(), loginViewModel.LoginUserInfoDto.User.UserName, loginViewModel.LoginUserInfoDto.User.Email, DateTime.Now.AddMinutes(240), _userRoleService.UserRolesInArray(loginViewModel.LoginUserInfoDto.User.Id), false, loginViewModel.LoginUserInfoDto.User.FirstName, loginViewModel.LoginUserInfoDto.User.LastName, "", loginViewModel.LoginUserInfoDto.User.Id, userDetailInfo.Title);

                return RedirectToAction("Index", "DashBoard");
            }
            else
            {
                AddAlert(result.AlertType, result.ReturnMessage);
                return View();
            }
        }

        /// <summary>
        /// Both NewUser overloads are limited to the Admin and Expert roles.
        /// </summary>
        [Authorize(Roles = "Admin,Expert")]
        public ActionResult NewUser()
        {
            ViewData["MenuTitle"] = "Hesap";
            ViewData["SubMenuTitle"] = "Yeni Kullanıcı";
            return View();
        }
        /// <summary>
        /// If the service throws, ExceptionHandler replaces the JSON with a view that holds the
        /// exception message in ModelState.
        /// </summary>
        [Authorize(Roles = "Admin,Expert")]
        [HttpPost]
        [ValidateAntiForgeryToken]
        [ExceptionHandler]
        public JsonResult NewUser(NewUserViewModel newUserViewModel)
        {
            ViewData["MenuTitle"] = "Hesap";
            ViewData["SubMenuTitle"] = "Yeni Kullanıcı";
            ServiceResult result = _userService.AddNewUser(newUserViewModel.UserInfoDto);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        public ActionResult LogOff()
        {
            // Clears the forms-authentication cookie, then the session, before sending the user
            // back to the login page.
            FormsAuthentication.SignOut();
            Session.Clear();
            return RedirectToAction("Login", "Account");
        }

        public ActionResult CreateAccount()
        {
            return View();
        }

        public ActionResult AccountSettings()
        {
            return View();
        }

        [HttpPost]
        public ActionResult ChangePassword(AccountSettingsViewModel model)
        {
            ServiceResult result = new ServiceResult();
            UserInfoDTO userInfoDto = new UserInfoDTO();
            // The id comes from the custom Identity on the current principal. The user name is
            // looked up because the password check needs it alongside the id.
            var Ident = HttpContext.User.Identity as Vallalin.Core.CrossCuttingConcerns.Security.Identity;
            var userDetailInfo = _userService.GetUserDetailInfo(Ident.UserId).ResultValue as UserDetailInfoDto;
            userInfoDto.User = new User()
            {
                Id = Ident.UserId,
                UserName = userDetailInfo.UserName,
            };
            userInfoDto.CurrentPassword = model.CurrentPassword;
            // PasswordHash first holds the current password so CheckUserPassword can verify it.
            // Only after that check passes is it overwritten with the new password.
            userInfoDto.Password = new Password
            {
                PasswordHash = model.CurrentPassword,
                RePassword = model.ReNewPassword,
            };
            // On a failed check the method returns ReturnCode 1 with a warning and UpdatePassword
            // is never called.
            if (!_passwordService.CheckUserPassword(userInfoDto))
            {
                result.ReturnMessage = "Mevcut Şifreniz Hatalı";
                result.AlertType = "warning";
                result.ReturnCode = 1;
                return Json(result, JsonRequestBehavior.AllowGet);
            }
            userInfoDto.Password.PasswordHash = model.NewPassword;
            userInfoDto.Password.RePassword = model.ReNewPassword;
            result = _userService.UpdatePassword(userInfoDto);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult CreateAccount(CreateAccountViewModel model)
        {
            // Creates the company and its admin user in one service call. The admin's e-mail is
            // used as both the company e-mail and the user name, and the user starts active.
            var result = _customerService.FirstCustomerAdd(new CustomerFirstAddDTO()
            {
                Customer = new CustomerCompanyInfo()
                {
                    CompanyEmail = model.Email,
                    CompanyName = model.CustomerName,
                    PhoneNumber = model.CompanyTelephone,
                    VknTckn = model.TcknVkn,
                    WebsiteUrl = model.CompanyWebUrl
                },
                UserInfoDto = new UserInfoDTO()
                {
                    RePassword = model.RePassword,
                    Password = new Password
                    {
                        PasswordHash = model.Password,
                        ModifiedDate = DateTime.Now,
                        RePassword = model.RePassword
                    },

                    User = new User
                    {
                        CreateDate = DateTime.Now,
                        Email = model.Email,
                        FirstName = model.CompanyAdminName,
                        LastName = model.CompanyAdminSurname,
                        IsActive = true,
                        ModifiedDate = DateTime.Now,
                        UserName = model.Email
                    }
                }

            });
            // Both branches return the same empty view and differ only in the alert.
            if (result.ReturnCode != 0)
            {
                AddAlert(result.AlertType, result.ReturnMessage);
            }
            else
            {
                AddAlert("success", "İşlem başarılı!");
            }
            return View();
        }
    }
}
