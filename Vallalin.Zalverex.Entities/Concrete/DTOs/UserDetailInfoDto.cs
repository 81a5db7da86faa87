/*
 * User id and login name, with a title and a combined name-surname string.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class UserDetailInfoDto
    {

        public int UserId { get; set; }

        public string UserName { get; set; }

        public string Title { get; set; }

        public string NameSurname { get; set; }
    }
}
