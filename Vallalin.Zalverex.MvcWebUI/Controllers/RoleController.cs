/*
 * Admin-only pages for managing roles, each delegating to the injected IRoleService. Index lists
 * every role. Add shows a form and, on post, saves the posted role. Delete looks a role up by id
 * before removing it. Both posts redirect back to Index.
 */
using System;
using System.Web;
using System.Web.Mvc;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Controllers;
using Vallalin.Zalverex.MvcWebUI.Models.Role;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize(Roles = "Admin")]
    public class RoleController : BaseController
    {
        #region initialize definiton
        /// <summary>
        /// Supplied once through the constructor and used by every action.
        /// </summary>
        private IRoleService _RoleService;
        public RoleController(IRoleService RoleService)
        {
            _RoleService = RoleService;
        }
        #endregion 
        public ActionResult Index()
        {
            RoleListViewModel RoleListViewModel = new RoleListViewModel();
            RoleListViewModel.Roles = _RoleService.GetAll();
            return View(RoleListViewModel);
        }
        public ActionResult Add()
        {

            return View();
        }
        /// <summary>
        /// The post must carry a valid anti-forgery token, otherwise MVC rejects the request before
        /// the action runs.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(RoleAddViewModel RoleAddViewModel)
        {
            Role Role = RoleAddViewModel.Role;
            _RoleService.Add(Role);
            return RedirectToAction("Index");


        }

        public ActionResult Update()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int RoleId)
        {

            // The entity is fetched first because the service's Delete takes a Role, not an id.
            Role Role = _RoleService.Get(RoleId);
            _RoleService.Delete(Role);
            return RedirectToAction("Index");
        }

    }
}
