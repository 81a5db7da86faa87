/*
 * Lets signed-in users edit which authorities belong to a role. The GET Update builds a checkbox
 * list of every authority, each marked with whether the role already has it, and the POST Update
 * brings the stored authority-role links in line with the submitted checks.
 * AuthorityControl(roleId, authorityId) is the membership test both steps use.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.MvcWebUI.Models.AuthorityRole;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Vallalin.Zalverex.MvcWebUI.Controllers
{
    [Authorize]
    public class AuthorityRoleController : BaseController
    {
        private readonly IRoleService _roleService;
        private readonly IAuthorityService _authorityService;
        private readonly IAuthorityRoleService _authorityRoleService;
        public AuthorityRoleController(IRoleService roleService, IAuthorityService authorityService, IAuthorityRoleService authorityRoleService)
        {
            _roleService = roleService;
            _authorityService = authorityService;
            _authorityRoleService = authorityRoleService;
        }
        public ActionResult Index()
        {
            return View(new AuthorityRoleListViewModel
            {
                Roles = _roleService.GetAll()
            });
        }

        public ViewResult Update(int roleId)
        {
            var authorities = _authorityService.GetAll();
            // authortyDto is a scratch object reused on every pass. A new AuthorityDTO is copied
            // from it for the list, so each entry is its own instance and does not share the last
            // authority's values.
            AuthorityDTO authortyDto = new AuthorityDTO();
            List<AuthorityDTO> authorityList = new List<AuthorityDTO>();
            foreach (var authority in authorities)
            {
                authortyDto.AuthorityName = authority.AuthorityName;
                authortyDto.Id = authority.Id;
                // One AuthorityControl call is made per authority, so building the page costs one
                // lookup for each stored authority.
                authortyDto.IsChecked = _authorityRoleService.AuthorityControl(roleId, authority.Id);
                authorityList.Add(new AuthorityDTO
                {
                    AuthorityName = authortyDto.AuthorityName,
                    Id = authortyDto.Id,
                    IsChecked = authortyDto.IsChecked
                });
            }

            return View(authorityList);
        }
        [HttpPost]
        public ActionResult Update(List<AuthorityDTO> listItem, int roleId)
        {
            if (ModelState.IsValid)
            {
                // Only differences are written: a checked item with no link is added, an unchecked
                // item with a link is deleted, and matching items are left alone. Example: role 3
                // with authority 7 checked and no existing link gets AuthorityRole { RoleId = 3,
                // AuthorityId = 7 }.
                for (int i = 0; i < listItem.Count(); i++)
                {
                    if (listItem[i].IsChecked)
                    {
                        if (!_authorityRoleService.AuthorityControl(roleId, listItem[i].Id))
                        {
                            _authorityRoleService.Add(new Entities.Models.AuthorityRole()
                            {
                                RoleId = roleId,
                                AuthorityId = listItem[i].Id
                            });
                        }
                    }
                    else
                    {
                        if (_authorityRoleService.AuthorityControl(roleId, listItem[i].Id))
                        {
                            Entities.Models.AuthorityRole authorityRole = _authorityRoleService.GetAuthority(roleId, listItem[i].Id);
                            _authorityRoleService.Delete(authorityRole);
                        }
                    }

                }
                AddAlert("", "Rol Yetkileri Başarıyla Güncellendi.");
                return RedirectToAction("Index");
            }
            // When validation fails, the posted list is shown again as submitted.
            AddAlert("", "Hatayla Karşılaşıldı. Tekrar Kontrol Ediniz.");
            return View(listItem);
        }
    }
}
