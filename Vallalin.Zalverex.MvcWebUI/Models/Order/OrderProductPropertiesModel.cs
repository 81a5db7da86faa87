/*
 * Identifies a customer, basket and order together with a product name.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Order
{
    public class OrderProductPropertiesModel
    {
        public int CustomerId { get; set; }
        public int BasketId { get; set; }
        public int OrderId { get; set; }
        public string ProductName { get; set; }
    }
}
