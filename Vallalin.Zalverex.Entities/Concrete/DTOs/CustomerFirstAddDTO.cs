using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
   public class CustomerFirstAddDTO
    {
        public UserInfoDTO UserInfoDto { get; set; }

        public Customer_ Customer { get; set; }
    }
}
