using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using Vallalin.Core.Utilities.Mvc;
using Vallalin.Zalverex.DataAccess.Concrete.EntityFramework;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.MvcWebUI.Models.Account;
using Vallalin.Zalverex.MvcWebUI.Models.Role;
using Vallalin.Zalverex.MvcWebUI.Models.User;
using Xunit;

namespace Vallalin.Zalverex.Tests
{
    // J1–J10: accounts, users, roles, authorities, dashboard.
    public class AccountJobTests
    {
        static string Alert(Controller c) => ((List<Alert>)c.TempData["TempDataAlerts"]).Last().Message;

        static bool CanLogin(string userName, string password) =>
            Web.Get<AccountController>().Login(new LoginViewModel { UserName = userName, Pass = password }) is RedirectToRouteResult;

        [Fact]
        public void J1_SignInAndOut()
        {
            var account = Web.Get<AccountController>();
            Web.Page(account.Login(), "Account/Login");
            Web.Page(account.Login(new LoginViewModel { UserName = "admin", Pass = "yanlis" }), "Account/Login");
            Assert.Equal("Kullanıcı Adı veya Şifre Hatalı.", Alert(account));

            var signedIn = (RedirectToRouteResult)account.Login(new LoginViewModel { UserName = "admin", Pass = "admin123" });
            Assert.Equal("DashBoard", signedIn.RouteValues["controller"]);
            var cookie = HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName];
            var identity = new Vallalin.Core.CrossCuttingConcerns.Security.Web.SecurityUtilities().FormsAuthTicketToIdentity(FormsAuthentication.Decrypt(cookie.Value));
            Assert.Equal(new object[] { "admin", 1, "Sistem", "Yönetici" }, new object[] { identity.Name, identity.UserId, identity.FirstName, identity.Title });
            Assert.Contains("Admin", identity.Roles);

            Web.Get<AccountController>("", Web.Admin);
            Assert.Equal("Sistem Yöneticisi", HttpUtility.HtmlDecode(Vallalin.Zalverex.MvcWebUI.Helpers.UserInfo.NameSurname(null).ToString()));
            Web.Get<AccountController>("", new User { Id = 1, UserName = "admin", Email = "admin@zalverex.local", FirstName = "Ali & Veli", LastName = "Ltd" });
            Assert.Equal("Ali &amp; Veli Ltd", Vallalin.Zalverex.MvcWebUI.Helpers.UserInfo.NameSurname(null).ToString());
            var signedOut = (RedirectToRouteResult)Web.Get<AccountController>("", Web.Admin).LogOff();
            Assert.Equal("Login", signedOut.RouteValues["action"]);
            Assert.True(HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName].Expires < DateTime.Now);
            Web.Page(Web.Get<ErrorController>().unauthorized(), "Error/unauthorized");
        }

        [Fact]
        public void J2_RegisterACompanyAccount()
        {
            var account = Web.Get<AccountController>();
            Web.Page(account.CreateAccount(), "Account/CreateAccount");
            var u = Web.U().ToLowerInvariant();
            var model = new CreateAccountViewModel { CustomerName = "Firma " + u, CompanyAdminName = "Ali", CompanyAdminSurname = "Veli", TcknVkn = DateTime.Now.Ticks.ToString().Substring(8), Email = u + "@firma.local", Password = "parola1", RePassword = "parola1" };

            Web.Page(account.CreateAccount(model), "Account/CreateAccount");
            Assert.Equal("İşlem başarılı!", Alert(account));
            Assert.NotNull(new EfCorporateCustomerDal().Get(x => x.CompanyName == model.CustomerName && x.TaxNo == model.TcknVkn));
            Assert.True(CanLogin(model.Email, "parola1"));

            account.CreateAccount(model);
            Assert.StartsWith("E-Posta Adresi Başka", Alert(account));
        }

        [Fact]
        public void J3_AddAUser()
        {
            var account = Web.Get<AccountController>("", Web.Admin);
            Web.Page(account.NewUser(), "Account/NewUser");
            var u = Web.U().ToLowerInvariant();
            var info = new UserInfoDTO { User = new User { UserName = "y" + u, Email = u + "@y.local", FirstName = "Yeni", LastName = "Kişi", TitleId = 1 }, Password = new Password { PasswordHash = "sifre1", RePassword = "sifre1" } };

            Assert.Equal(0, (int)Web.Json(account.NewUser(new NewUserViewModel { UserInfoDto = info }))["ReturnCode"]);
            Assert.Equal(112, (int)Web.Json(account.NewUser(new NewUserViewModel { UserInfoDto = info }))["ReturnCode"]);
            Assert.True(CanLogin("y" + u, "sifre1"));
        }

        [Fact]
        public void J4_ChangeOnesPassword()
        {
            var user = Web.NewUser("eski1");
            var account = Web.Get<AccountController>("", user);
            Web.Page(account.AccountSettings(), "Account/AccountSettings");

            var wrong = Web.Json(account.ChangePassword(new AccountSettingsViewModel { CurrentPassword = "yanlis", NewPassword = "yeni1", ReNewPassword = "yeni1" }));
            Assert.Equal(new object[] { "Mevcut Şifreniz Hatalı", 1 }, new object[] { (string)wrong["ReturnMessage"], (int)wrong["ReturnCode"] });
            Assert.Equal(111, (int)Web.Json(account.ChangePassword(new AccountSettingsViewModel { CurrentPassword = "eski1", NewPassword = "yeni1", ReNewPassword = "yeni2" }))["ReturnCode"]);
            Assert.Equal(0, (int)Web.Json(account.ChangePassword(new AccountSettingsViewModel { CurrentPassword = "eski1", NewPassword = "yeni1", ReNewPassword = "yeni1" }))["ReturnCode"]);
            Assert.True(CanLogin(user.UserName, "yeni1"));
            Assert.False(CanLogin(user.UserName, "eski1"));
        }

        [Fact]
        public void J5_UsersListPagedSearchedAndSorted()
        {
            var token = "T" + Web.U();
            var names = new[] { Web.NewUser("p", token + "a"), Web.NewUser("p", token + "b"), Web.NewUser("p", token + "c") }.Select(x => x.UserName).ToList();
            Web.Page(Web.Get<UserController>("", Web.Admin).Index(), "User/Index");
            var query = "draw=4&start=1&length=2&columns[0][name]=FirstName&order[0][column]=0&order[0][dir]=desc&search[value]=" + token;

            var found = Web.Json(Web.Get<UserController>(query, Web.Admin).GetList());
            Assert.Equal("4", (string)found["draw"]);
            Assert.Equal(3, (int)found["recordsFiltered"]);
            Assert.Equal(new[] { names[1], names[0] }, found["data"].Select(x => (string)x["UserName"]));
            Assert.Equal(new EfUserDal().RowCount(), (int)found["recordsTotal"]);

            var paged = Web.Json(Web.Get<UserController>("start=0&length=1&columns[0][name]=Id&order[0][column]=0&order[0][dir]=asc", Web.Admin).GetList());
            Assert.Equal("admin", (string)Assert.Single(paged["data"])["UserName"]);
            var customers = Web.Json(Web.Get<CustomerController>(query, Web.Admin).GetList());
            Assert.Equal(new[] { names[1], names[0] }, customers["data"].Select(x => (string)x["UserName"]));
        }

        [Fact]
        public void J6_ResetAUsersPassword()
        {
            var user = Web.NewUser("unuttum");
            var users = Web.Get<UserController>("", Web.Admin);
            Web.Page(users.RecoverPass(), "User/RecoverPass");

            Assert.Equal(0, (int)Web.Json(users.RecoverPass(new UserInfoViewModel { UserName = user.UserName }))["ReturnCode"]);
            Assert.True(CanLogin(user.UserName, "123456"));
            Assert.False(CanLogin(user.UserName, "unuttum"));
        }

        [Fact]
        public void J7_AUsersRoles()
        {
            var user = Web.NewUser("r");
            var roles = Web.Page<List<RoleDTO>>(Web.Get<UserController>("", Web.Admin).RoleUpdate(user.Id), "User/RoleUpdate");
            Assert.Contains(roles, x => x.RoleName == "Expert" && !x.IsChecked);

            foreach (var role in roles) role.IsChecked = role.RoleName == "Expert" || role.RoleName == "Moderator";
            Assert.IsType<RedirectToRouteResult>(Web.Get<UserController>("", Web.Admin).RoleUpdate(roles, user.Id));
            Assert.Equal(new[] { "Expert", "Moderator" }, Web.Service<Vallalin.Zalverex.Business.Abstract.IUserRoleService>().UserRolesInArray(user.Id).OrderBy(x => x));

            foreach (var role in roles) role.IsChecked = role.RoleName == "Moderator";
            Web.Get<UserController>("", Web.Admin).RoleUpdate(roles, user.Id);
            var now = Web.Page<List<RoleDTO>>(Web.Get<UserController>("", Web.Admin).RoleUpdate(user.Id), "User/RoleUpdate");
            Assert.Equal(new[] { "Moderator" }, now.Where(x => x.IsChecked).Select(x => x.RoleName));
        }

        [Fact]
        public void J8_Roles()
        {
            var name = "Rol" + Web.U();
            var roles = Web.Get<RoleController>("", Web.Admin);
            Web.Page(roles.Add(), "Role/Add");
            Web.Page(roles.Update(), "Role/Update");
            Assert.IsType<RedirectToRouteResult>(roles.Add(new RoleAddViewModel { Role = new Role { Name = name } }));

            var role = Assert.Single(Web.Page<RoleListViewModel>(roles.Index(), "Role/Index").Roles, x => x.Name == name);
            roles.Delete(role.Id);
            Assert.DoesNotContain(Web.Page<RoleListViewModel>(roles.Index(), "Role/Index").Roles, x => x.Name == name);
        }

        [Fact]
        public void J9_AuthoritiesAndARolesAuthorities()
        {
            var name = "Yetki" + Web.U();
            var authorities = Web.Get<AuthorityController>("", Web.Admin);
            Web.Page(authorities.Add(), "Authority/Add");
            authorities.Add(new MvcWebUI.Models.Authority.AuthorityAddViewModel { Authority = new Authority { AuthorityName = name } });
            var authority = Assert.Single(Web.Page<MvcWebUI.Models.Authority.AuthorityListViewModel>(authorities.Index(), "Authority/Index").Authorities, x => x.AuthorityName == name);
            var role = new EfRoleDal().Add(new Role { Name = "Rol" + Web.U() });

            var roleAuthorities = Web.Get<AuthorityRoleController>("", Web.Admin);
            Assert.Contains(Web.Page<MvcWebUI.Models.AuthorityRole.AuthorityRoleListViewModel>(roleAuthorities.Index(), "AuthorityRole/Index").Roles, x => x.Id == role.Id);
            var list = Web.Page<List<AuthorityDTO>>(roleAuthorities.Update(role.Id), "AuthorityRole/Update");
            Assert.False(list.Single(x => x.Id == authority.Id).IsChecked);
            list.Single(x => x.Id == authority.Id).IsChecked = true;
            roleAuthorities.Update(list, role.Id);
            Assert.True(Web.Page<List<AuthorityDTO>>(roleAuthorities.Update(role.Id), "AuthorityRole/Update").Single(x => x.Id == authority.Id).IsChecked);
            list.Single(x => x.Id == authority.Id).IsChecked = false;
            roleAuthorities.Update(list, role.Id);
            Assert.Null(new EfAuthorityRoleDal().Get(x => x.RoleId == role.Id));
            roleAuthorities.ModelState.AddModelError("roleId", "Hatalı");
            Assert.Same(list, Web.Page<List<AuthorityDTO>>(roleAuthorities.Update(list, role.Id), "AuthorityRole/Update"));

            authorities.Delete(authority.Id);
            Assert.Null(new EfAuthorityDal().Get(x => x.AuthorityName == name));
        }

        [Fact]
        public void J10_Dashboard()
        {
            var dashboard = Web.Get<DashBoardController>("", Web.Admin);
            Assert.NotNull(Web.Page(dashboard.Index(), "DashBoard/Index"));
            var data = Web.Json(dashboard.GetData());
            Assert.Equal(0, (int)data["ReturnCode"]);
            Assert.Equal("İşlem Başarıyla Tamamlanmıştır.", (string)data["ReturnMessage"]);
        }
    }
}
