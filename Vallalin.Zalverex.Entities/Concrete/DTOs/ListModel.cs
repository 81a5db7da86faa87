/*
 * Id, item id and amount row, used by WorkOrderListDto's waste and stop lists.
 */
namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public  class ListModel
    {
        public int Id { get; set; }

        public int ItemId { get; set; }

        public int ItemAmount { get; set; }
    }
}
