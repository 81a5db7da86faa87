/*
 * Semi product id, code, name and description with an integer amount that defaults to 0.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class SemiProductDto
    {
        public int SemiProductId { get; set; }

        public string Code { get; set; }
        
        public string Name { get; set; }
        
        public string Description { get; set; }

        public int Amount { get; set; }
    }
}
