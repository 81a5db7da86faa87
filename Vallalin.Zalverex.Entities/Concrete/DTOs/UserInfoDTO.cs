/*
 * Carries a user and a password entity, plus the re-entered and current password strings.
 */
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class UserInfoDTO
    {
        public User User { get; set; }

        public Password Password { get; set; }

        public string RePassword { get; set; }

        public string CurrentPassword { get; set; }
    }
}
