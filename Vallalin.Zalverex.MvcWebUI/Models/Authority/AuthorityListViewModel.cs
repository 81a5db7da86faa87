/*
 * Holds the full list of authorities that AuthorityController.Index displays.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Authority
{
    public class AuthorityListViewModel
    {
        public List<Entities.Models.Authority> Authorities { get; set; }
    }
}
