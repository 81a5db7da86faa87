/*
 * Drives the business services resolved through Web.Service and checks their rules. These cover
 * user creation and login, password change, corporate and first-time customers, monthly plans,
 * authorization and the forms-authentication cookie. Refusals are read from ReturnCode on the
 * result, except for the role check on AddNewUser, which throws SecurityException. The codes met
 * here are 110 for a failed login, 111 for differing passwords, 112 for an email in use, 113 for a
 * user name in use, 101 for validation failures and 671 for a duplicate monthly plan.
 */
using System;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Web.Security;
using Vallalin.Core.CrossCuttingConcerns.Security.Web;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Xunit;

namespace Vallalin.Zalverex.Tests
{
    public class ManagerTests
    {
        /// <summary>
        /// Builds the DTO the user and password services read: the plain-text password goes in
        /// PasswordHash and its confirmation in RePassword.
        /// </summary>
        static UserInfoDTO Info(User user, string password, string rePassword) =>
            new UserInfoDTO { User = user, Password = new Password { PasswordHash = password, RePassword = rePassword } };

        [Fact]
        public void AddNewUser_RefusesAUserWithOnlyTheExpertRole()
        {
            // The current principal now carries only the Expert role, which the service reads when
            // AddNewUser runs.
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("uzman"), new[] { "Expert" });
            var u = Web.U().ToLowerInvariant();
            var info = Info(new User { UserName = "e" + u, Email = u + "@e.local", FirstName = "Uzman", LastName = "Kişi", TitleId = 1 }, "a1", "a1");

            // The call is expected to throw before any user is stored.
            Assert.Throws<SecurityException>(() => Web.Service<IUserService>().AddNewUser(info));
            // CheckUserName finds no user with the refused name, confirming that nothing was
            // saved.
            Assert.Null(Web.Service<IUserService>().CheckUserName(info));
        }

        [Fact]
        public void AddNewUser_RefusesDifferentPasswords_UsedEmail_UsedName()
        {
            // Begun with Web.Admin, so the refusals below are expected to come from the data rules
            // and not from the role check that refused the Expert.
            Web.Begin("", Web.Admin);
            var users = Web.Service<IUserService>();
            // An existing user whose email and user name the next calls reuse.
            var taken = Web.NewUser("gizli1");
            var u = Web.U().ToLowerInvariant();

            // Each call breaks exactly one rule, so its code names that rule: here the passwords
            // differ, giving 111.
            Assert.Equal(111, users.AddNewUser(Info(new User { UserName = "n" + u, Email = u + "@x.local" }, "a1", "a2")).ReturnCode);
            // A taken email gives 112.
            Assert.Equal(112, users.AddNewUser(Info(new User { UserName = "n" + u, Email = taken.Email }, "a1", "a1")).ReturnCode);
            // A taken user name gives 113.
            Assert.Equal(113, users.AddNewUser(Info(new User { UserName = taken.UserName, Email = u + "@x.local" }, "a1", "a1")).ReturnCode);
            // None of the three refused calls stored the new user name.
            Assert.Null(users.CheckUserName(Info(new User { UserName = "n" + u }, null, null)));
        }

        [Fact]
        public void Login_RefusesWrongPasswordAndUnknownUser()
        {
            var users = Web.Service<IUserService>();
            var user = Web.NewUser("dogru1");

            // A correct login returns 0.
            Assert.Equal(0, users.UserLoginProcess(Info(new User { UserName = user.UserName }, "dogru1", null)).ReturnCode);
            // A wrong password and an unknown user both return 110, so the caller cannot tell
            // which of the two failed.
            Assert.Equal(110, users.UserLoginProcess(Info(new User { UserName = user.UserName }, "yanlis", null)).ReturnCode);
            Assert.Equal(110, users.UserLoginProcess(Info(new User { UserName = "yok" + Web.U() }, "dogru1", null)).ReturnCode);
            // The Id given is 1, not the new user's own Id, and the check is expected to fail even
            // though the name and password are right.
            Assert.False(Web.Service<IPasswordService>().CheckUserPassword(Info(new User { Id = 1, UserName = user.UserName }, "dogru1", null)));
        }

        [Fact]
        public void UpdatePassword_RefusesDifferentPasswords_AndKeepsTheOldOne()
        {
            var user = Web.NewUser("eski1");

            // Differing new passwords are refused with 111.
            Assert.Equal(111, Web.Service<IUserService>().UpdatePassword(Info(user, "yeni1", "yeni2")).ReturnCode);
            // The old password still checks out, so the refusal changed nothing.
            Assert.True(Web.Service<IPasswordService>().CheckUserPassword(Info(user, "eski1", null)));
        }

        /// <summary>
        /// The Customer, CorporateCustomer and CustomerAddress members are expected to exist on a
        /// new DTO, since they are set straight away. An id of 0 is passed for adds and an existing
        /// customer id for updates.
        /// </summary>
        static CorporateCustomerDTO Company(string title, string taxNo, int id = 0)
        {
            var dto = new CorporateCustomerDTO();
            dto.Customer.Id = id;
            dto.Customer.CreateDate = DateTime.Now;
            dto.CorporateCustomer.CompanyName = title;
            dto.CorporateCustomer.TaxNo = taxNo;
            dto.CustomerAddress.CountryId = 1;
            return dto;
        }

        [Fact]
        public void CorporateCustomer_RefusesTitleOrTaxNumberInUse_OnAddAndUpdate()
        {
            var customers = Web.Service<ICorporateCustomerService>();
            var u = Web.U();
            // Two companies with distinct titles and tax numbers; the calls below swap these
            // values between them.
            var first = customers.Add(Company("Firma " + u, u)).ResultValue as CorporateCustomer;
            var second = customers.Add(Company("Firma 2" + u, "2" + u)).ResultValue as CorporateCustomer;

            // First company's title with a new tax number: refused with 101, and the message names
            // the company-name field.
            var title = customers.Add(Company("Firma " + u, "3" + u));
            Assert.Equal(101, title.ReturnCode);
            Assert.Contains("Firma Adı", title.ReturnMessage);
            // New title but the first company's tax number: refused, with the tax number named in
            // the message.
            var tax = customers.Add(Company("Firma 3" + u, u));
            Assert.Equal(101, tax.ReturnCode);
            Assert.Contains("Vergi", tax.ReturnMessage);
            // Updating the second company to the first one's title, or to its tax number, is
            // refused as well.
            Assert.Equal(101, customers.Update(Company("Firma " + u, "2" + u, second.CustomerId.Value)).ReturnCode);
            Assert.Equal(101, customers.Update(Company("Firma 2" + u, u, second.CustomerId.Value)).ReturnCode);
            // Updating the first company with its own title and tax number succeeds, so the
            // duplicate checks leave out the record being updated.
            Assert.Equal(0, customers.Update(Company("Firma " + u, u, first.CustomerId.Value)).ReturnCode);
        }

        /// <summary>
        /// Builds the first-time sign-up DTO, in which the company email also serves as the user's
        /// name and email.
        /// </summary>
        static CustomerFirstAddDTO Account(string vkn, string email, string password, string rePassword) => new CustomerFirstAddDTO
        {
            Customer = new CustomerCompanyInfo { CompanyName = "Hesap " + vkn, VknTckn = vkn, CompanyEmail = email },
            UserInfoDto = new UserInfoDTO
            {
                Password = new Password { PasswordHash = password, RePassword = rePassword },
                User = new User { UserName = email, Email = email, FirstName = "Ali", LastName = "Veli" }
            }
        };

        [Fact]
        public void FirstCustomerAdd_ValidatesTaxNumberEmailAndPasswords_AndRefusesEmailInUse()
        {
            var customers = Web.Service<ICustomerService>();
            // Ten digits taken from the current tick count give a tax number of valid length.
            var vkn = DateTime.Now.Ticks.ToString().Substring(0, 10);

            // A bad tax number, a bad email and differing passwords in one call are reported
            // together in a single 101 message.
            var bad = customers.FirstCustomerAdd(Account("12ab", "yanlis", "s1", "s2"));
            Assert.Equal(101, bad.ReturnCode);
            Assert.Contains("10 ya da 11 Haneli", bad.ReturnMessage);
            Assert.Contains("Geçerli Bir E-Posta", bad.ReturnMessage);
            Assert.Contains("Şifreler Aynı Değil", bad.ReturnMessage);
            // With otherwise valid data, an email already used by the administrator gives 112, the
            // same code AddNewUser uses.
            Assert.Equal(112, customers.FirstCustomerAdd(Account(vkn, Web.Admin.Email, "s1", "s1")).ReturnCode);
        }

        [Fact]
        public void MonthlyPlan_AddRefusesASecondRow_UploadUpdatesTheAmount()
        {
            var p = new Plant();
            var plans = Web.Service<IMonthlyGeneralPlanService>();

            // The Plant already plans this product in March 2031, so Add refuses a second row for
            // that month with 671.
            Assert.Equal(671, plans.Add(new MonthlyGeneralPlan { Year = 2031, Month = 3, SemiProductId = p.Product.Id, Amount = 5 }).ReturnCode);
            // Unlike Add, AddMonthlyGeneralPlan is expected to update the existing row's amount to
            // 7 rather than refuse.
            plans.AddMonthlyGeneralPlan(new MonthlyGeneralPlan { Year = 2031, Month = 3, SemiProductId = p.Product.Id, Amount = 7 });
            Assert.Equal(7, plans.GetMonthlyGeneralPlanBySpId(2031, 3, p.Product.Id).MonthlyGeneralPlan.Amount);
            // The product still has one plan row in March.
            Assert.Single(plans.GetMonthlyGeneralPlan(2031, 3, p.Product.Code));
        }

        [Fact]
        public void MonthlyPlan_AResultKeptByOneRequestIsNotOverwrittenByTheNext()
        {
            var p = new Plant();
            // The refused result is kept and only read after another Add has run.
            var refused = Web.Service<IMonthlyGeneralPlanService>().Add(new MonthlyGeneralPlan { Year = 2031, Month = 3, SemiProductId = p.Product.Id, Amount = 5 });

            Assert.Equal(0, Web.Service<IMonthlyGeneralPlanService>().Add(new MonthlyGeneralPlan { Year = 2031, Month = 5, SemiProductId = p.Product.Id, Amount = 5 }).ReturnCode);
            // The later, successful call through a newly resolved service must not have changed
            // the result already handed out.
            Assert.Equal(671, refused.ReturnCode);
        }

        [Fact]
        public void CheckAuthorization_IsFalseForAnOperationWithNoAuthority()
        {
            // An operation name with no authority set up gives false even for the administrator.
            Assert.False(Web.Service<IAuthorizationService>().CheckAuthorization("Yok" + Web.U(), Web.Admin.Id));
        }

        [Fact]
        public void FormsTicket_WrittenByTheCookie_ReadsBackAsTheIdentity()
        {
            Web.Begin();
            var id = Guid.NewGuid();
            // The arguments reappear below in the order Id, name, email, roles, first name, last
            // name, company, user id and title.
            AuthenticationHelper.CreateAuthCookie(id, "ayse", "ayse@x.local", DateTime.Now.AddMinutes(5), new[] { "Admin", "Expert" }, false, "Ayşe", "Kaya", "Firma", 42, "Yönetici");
            var cookie = System.Web.HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName];

            // Decrypting the cookie value yields the ticket, and FormsAuthTicketToIdentity
            // rebuilds the identity from it. Every field must survive the trip, and the identity
            // reports itself authenticated.
            var identity = new SecurityUtilities().FormsAuthTicketToIdentity(FormsAuthentication.Decrypt(cookie.Value));
            Assert.Equal(new object[] { id, "ayse", "ayse@x.local", "Ayşe", "Kaya", "Firma", 42, "Yönetici", true },
                new object[] { identity.Id, identity.Name, identity.Email, identity.FirstName, identity.LastName, identity.CompanyName, identity.UserId, identity.Title, identity.IsAuthenticated });
            // Roles keep the order they were written in.
            Assert.Equal(new[] { "Admin", "Expert" }, identity.Roles);

            Web.Begin();
            // With null roles and empty strings, the ticket still decrypts, and the identity has
            // an empty role list rather than null.
            AuthenticationHelper.CreateAuthCookie(id, "ali", "", DateTime.Now.AddMinutes(5), null, false, "", "", "", 7, "");
            cookie = System.Web.HttpContext.Current.Response.Cookies[FormsAuthentication.FormsCookieName];
            Assert.Empty(new SecurityUtilities().FormsAuthTicketToIdentity(FormsAuthentication.Decrypt(cookie.Value)).Roles);
        }
    }
}
