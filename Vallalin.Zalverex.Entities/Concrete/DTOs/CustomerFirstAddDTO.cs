/*
 * Pairs user account input with company details for adding a customer.
 */
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
   public class CustomerFirstAddDTO
    {
        public UserInfoDTO UserInfoDto { get; set; }

        public CustomerCompanyInfo Customer { get; set; }
    }
}
