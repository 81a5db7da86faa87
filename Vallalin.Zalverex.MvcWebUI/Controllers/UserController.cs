/*
 * User-management endpoints for the Admin and Expert roles, backed by user, role and user-role
 * services. GetList answers server-side paging requests: it reads DataTables-style request keys
 * and returns the draw counter, totals and one page of users. RoleUpdate shows check boxes for
 * each role and saves them for a user. RecoverPass passes a user name to the user service for
 * password recovery. The request key names and the JSON reply shape must match what the client
 * grid sends and expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.User;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize(Roles = "Admin,Expert")]
    public class UserController : BaseController
    {
        private readonly IUserService _userService;
        private readonly IRoleService _roleService;
        private readonly IUserRoleService _userRoleService;

        public UserController(IUserService userService, IRoleService roleService, IUserRoleService userRoleService)
        {
            _userService = userService;
            _roleService = roleService;
            _userRoleService = userRoleService;

        }

        #region Pagination Function Loading User Data 
        [HttpPost]
        public ActionResult GetList()
        {
            // start is the row offset and length the page size. Convert.ToInt32 turns a missing
            // key (null) into 0, so a missing length gives an empty page.
            int skip = Convert.ToInt32(Request["start"]);
            int take = Convert.ToInt32(Request["length"]);
            string searchValue = Request["search[value]"];
            // The sort column is looked up indirectly: order[0][column] gives an index, e.g. 2,
            // which selects columns[2][name]. Only the first ordering is used.
            string colName = Request["columns[" + Request["order[0][column]"] + "][name]"];
            string sortDir = Request["order[0][dir]"];
            List<User> users;

            // recordsTotal is the unfiltered count. recordsFiltered starts equal to it and is
            // replaced only when a search term narrows the set.
            int totalRecord = (int)_userService.TotalRowsCount().ResultValue;
            int recordsFiltered = totalRecord ;

            // IsNullOrWhiteSpace also covers the empty case, so a term made only of spaces takes
            // the unfiltered branch.
            if (!string.IsNullOrEmpty(searchValue) && !string.IsNullOrWhiteSpace(searchValue)) // Filter Data
            {
                

                // Matches by substring on user name, first name, last name or email; the null
                // checks guard the optional names. The whole match set is loaded so it can be
                // counted before paging.
                users = _userService.UserList(p => p.UserName.Contains(searchValue) || 
                                                   (p.FirstName != null && p.FirstName.Contains(searchValue) ) ||
                                                   (p.LastName != null && p.LastName.Contains(searchValue) )||
                                                   p.Email.Contains(searchValue)  ).ResultValue as List<User>;
                recordsFiltered = users.Count;
                // Dynamic LINQ parses a string such as "UserName asc". Sorting runs before
                // Skip/Take, so the page comes from the sorted matches: start=20, length=10
                // returns matches 21 to 30.
                users = users.OrderBy(colName + " " + sortDir).ToList();
                users = users.Skip(skip).Take(take).ToList();
            }
            else
            {
                // Without a search term, the service sorts and pages itself, and recordsFiltered
                // stays equal to the total.
                users = _userService.UserListForPaging(colName + " " + sortDir, skip, take ).ResultValue as List<User>;
            }

            // draw is echoed back unchanged so the grid can match this reply to its request.
            return Json(new
            {
                data = users,
                draw = Request["draw"],
                recordsTotal = totalRecord,
                recordsFiltered = recordsFiltered
            }, JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region User Roles Update

        /// <summary>
        /// Builds one RoleDTO per existing role, checked when the user already holds that role;
        /// Control is called once per role.
        /// </summary>
        public ActionResult RoleUpdate(int userId)
        {
            List<Role> roles = _roleService.GetAll();
            RoleDTO role = new RoleDTO();
            List<RoleDTO> listItem = new List<RoleDTO>(); // liste geçmek için kullanılan team
            foreach (var item in roles)
            {
                role.RoleName = item.Name;
                role.Id = item.Id;
                role.IsChecked = _userRoleService.Control(userId, item.Id);  // grid checkbox

                // A new DTO is added each time; adding the reused role object would put the same
                // instance in the list repeatedly, leaving every row with the last role's values.
                listItem.Add(new RoleDTO() { RoleName = role.RoleName, Id = role.Id, IsChecked = role.IsChecked });
            }
            return View(listItem);
        }

        [HttpPost]
        public ActionResult RoleUpdate(List<RoleDTO> listItem, int userId)
        {
            // Roles change only when binding succeeded; otherwise the view is shown again with an
            // alert and no model.
            if (ModelState.IsValid)
            {

                for (int i = 0; i < listItem.Count(); i++)
                {

                    // Each row is reconciled. A checked role the user lacks is added, an unchecked
                    // role the user holds is removed, and rows already in the wanted state cause
                    // no write.
                    if (listItem[i].IsChecked)
                    {
                        if (!_userRoleService.Control(userId, listItem[i].Id)) // eğer rol yoksa
                        {
                            _userRoleService.Add(new UserRole { UserId = userId, RoleId = listItem[i].Id });
                        }
                    }
                    else
                    {
                        if (_userRoleService.Control(userId, listItem[i].Id)) // eğer rol varsa
                        {
                            // Loads all user-role rows and takes the first one for this user and
                            // role; Control has just reported that such a row exists.
                            var userRole = _userRoleService.GetAll().ToList().Where(p => p.UserId == userId & p.RoleId == listItem[i].Id).First();
                            _userRoleService.Delete(userRole);
                        }
                    }


                }
                AddAlert("", "Rol Yetkileri Başarıyla Güncellendi.", false);
                return RedirectToAction("Index");

            }
            AddAlert("", "Hatayla Karşılaşıldı. Tekrar Kontrol Ediniz.", false);
            return View();

        }

        #endregion
        public ActionResult Index()
        {

            return View("");
        }


        /// <summary>
        /// Returns a 5-character string, each character picked independently at random from the
        /// constant set of upper- and lower-case letters and digits.
        /// </summary>
        public string CreateData()
        {
            const string chars = "ABCÇDEFGHIİJKLMNOPQRSŞTUÜVWXYZabcçdefghıijklmnopqrsştuÜvwxyz0123456789";
            var result = new char[5];

            var rnd = new Random();
            for (var i = 0; i < result.Length; i++)
            {
                result[i] = chars[rnd.Next(chars.Length)];
            }

            return new string(result);
        }

        #region Password Operations

        [System.Web.Mvc.Authorize(Roles = "Admin")]
        public ActionResult RecoverPass()
        {

            return View();

        }

        /// <summary>
        /// Only Admins may post here. The reply is the service's ServiceResult serialised as JSON,
        /// not a view.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Mvc.Authorize(Roles = "Admin")]
        public ActionResult RecoverPass(UserInfoViewModel model)
        {
            // The service receives a UserInfoDTO wrapping a new User that carries only the posted
            // user name.
            UserInfoDTO userInfo = new UserInfoDTO();
            User user = new User();
            user.UserName = model.UserName;
            userInfo.User = user;
            ServiceResult res = _userService.RecoverPassword(userInfo);

            return Json(res, JsonRequestBehavior.AllowGet);
        }
        #endregion

    }
}
