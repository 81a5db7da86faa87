/*
 * Named type and integer value recorded against one work order product.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class ProductStopWasteDto
    {
        public int WorkOrderProductId { get; set; }
               
        public int Id { get; set; }

        public string TypeName { get; set; }

        public int Value { get; set; }
    }
}
