/*
 * Carries the User entities that the user list shows.
 */
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.User
{
    public class UserListViewModel
    {
        public List<Entities.Models.User> Users { get; set; }
    }
}
