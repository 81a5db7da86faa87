/*
 * Lists, adds and deletes authority records for signed-in users, passing each request straight to
 * the authority service and returning to the list after every change.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.MvcWebUI.Helpers;
using Vallalin.Zalverex.MvcWebUI.Models.Authority;
using System;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class AuthorityController : BaseController
    {
        private readonly IAuthorityService _authorityService;
        public AuthorityController(IAuthorityService authorityService)
        {
            _authorityService = authorityService;
        }
        public ActionResult Index()
        {
            return View(new AuthorityListViewModel
            {
                Authorities = _authorityService.GetAll()
            });
        }

        public ActionResult Add()
        {
            return View();
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Add(AuthorityAddViewModel authorityAddViewModel)
        {
            _authorityService.Add(authorityAddViewModel.Authority);
            return RedirectToAction("Index");
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int authortyId)
        {
            // The entity is loaded first because the service deletes by entity, not by id. The
            // parameter name authortyId must match the posted field name for binding.
            Entities.Models.Authority authorty = _authorityService.Get(authortyId);
            _authorityService.Delete(authorty);
            return RedirectToAction("Index");
        }
    }
}
