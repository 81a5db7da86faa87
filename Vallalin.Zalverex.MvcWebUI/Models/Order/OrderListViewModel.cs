/*
 * Carries the rows of an order list; each OrderListDetail row has the order's id, customer, total,
 * status, currency and creation date as text.
 */
using System.Collections.Generic;


namespace Vallalin.Zalverex.MvcWebUI.Models.Order
{
    public class OrderListViewModel
    {

        /// <summary>
        /// Starts as an empty list, so an order list with no rows renders without a null reference.
        /// </summary>
        public List<OrderListDetail> data { get; set; }= new List<OrderListDetail>();
    }

    public class OrderListDetail
    {
        public int OrderId { get; set; }
        public string CustomerName { get; set; }
        public decimal? TotalPrice { get; set; }
        public string StatusCode { get; set; }
        public string CurrencyCode { get; set; }
        public string CreateDate { get; set; }
    }
}
