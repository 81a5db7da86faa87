/*
 * Carries an authority's id and name with a boolean selection flag.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class AuthorityDTO
    {
        public int Id { get; set; }

        public string AuthorityName { get; set; }

        public bool IsChecked { get; set; }
    }
}
