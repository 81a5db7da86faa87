/*
 * Print-ready order data. The dates, address and order total are already strings, so any
 * formatting happens before this model is filled. The product lines come as OrderProductsDto
 * items.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System.Collections.Generic;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Order
{
    public class OrderPrintModel
    {
        public string CustomerTitle { get; set; }
        public int CustomerId { get; set; }
        public int OrderId { get; set; }
        public string OrderNo { get; set; }
        public string CurrencyName { get; set; }
        public string CustomerPoNo { get; set; }
        public string OrderDate { get; set; }
        public string DeliveryDate { get; set; }
        public string DeliveryAddress { get; set; }
        public List<OrderProductsDto> OrderProductsDto { get; set; }
        public string OrderTotal { get; set; }
    }
}
