/*
 * The NewUser action passes only UserInfoDto on to the service.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Account
{
    public class NewUserViewModel
    {
        public UserInfoDTO UserInfoDto { get; set; }
        public string RePassword { get; set; }
    }
}
