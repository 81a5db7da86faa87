/*
 * Renders an admin-only dashboard view with an empty view model. Also provides a JSON endpoint
 * that returns a ServiceResult carrying a success message, which is also queued as an alert
 * through BaseController's AddAlert.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Zalverex.MvcWebUI.Models.Dashboard;
using Vallalin.Core.CrossCuttingConcerns.Security;
using Newtonsoft.Json;
using System;
using System.Web;
using System.Web.Mvc;
namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
	public class DashBoardController : BaseController
	{
		IUserService _userService;
		IUserRoleService _userRoleService;
		public DashBoardController(IUserService userService, IUserRoleService userRoleService)
		{
			_userService = userService;
			_userRoleService = userRoleService;
		}
		[Authorize(Roles = "Admin")]
		// GET: DashBoard
		public ActionResult Index()
		{
			DashboardViewModel dashboardViewModel = new DashboardViewModel();

			// The "as" cast yields null if the principal's identity is not the project's Identity
			// type.
			var identity = HttpContext.User.Identity as Identity;
			var roles = _userRoleService.GetAll(p => p.UserId == identity.UserId);


			return View(dashboardViewModel);
		}
		[Authorize(Roles = "Admin")]
		public JsonResult GetData()
		{
			ServiceResult serviceResult = new ServiceResult();
			var result = serviceResult.ResultValue;

			// ResultValue is replaced by its own JSON text, so clients receive a string nested
			// inside the JSON response.
			serviceResult.ResultValue = JsonConvert.SerializeObject(result);

			serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlanmıştır.";
			AddAlert(serviceResult.AlertType, serviceResult.ReturnMessage);



			return Json(serviceResult, JsonRequestBehavior.AllowGet);
		}
	}
}
