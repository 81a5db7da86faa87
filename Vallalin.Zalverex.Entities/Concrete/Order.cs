/*
 * Minimal order entity mapped to the Orders table in the Zalverex schema, which stores the status
 * as text.
 */
using Vallalin.Core.Entities;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Vallalin.Zalverex.Entities.Concrete
{
    [Table("Orders", Schema = "Zalverex")]
    public class Order:IEntity
    {
        public int Id { get; set; }

        public int? CustomerId { get; set; }

        public string OrderStatusCode { get; set; }
    }
}
