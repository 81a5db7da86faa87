/*
 * Holds an order confirmation view: the order header, its basket lines as ProductInBasket rows, a
 * design flag, and an uploaded image with its path and a list of image paths.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Order
{
    public class OrderConfirmationViewModel
    {

        /// <summary>
        /// Starts as an empty list, so a view can loop over it when no basket lines are added.
        /// </summary>
        public List<ProductInBasket> data { get; set; }=new List<ProductInBasket>();
        public int OrderId { get; set; }
        public string CustomerName { get; set; }
        public decimal? TotalPrice { get; set; }
        public string StatusCode { get; set; }
        public string CreateDate { get; set; }
        public bool IsTasarim { get; set; }
        [DisplayName("Upload File")]
        public string ImagePath { get; set; }
        /// <summary>
        /// Bound from a multipart form post; it is null when no file is sent.
        /// </summary>
        public HttpPostedFileBase ImageFile { get; set; }
        public List<string> ImageList { get; set; } = new List<string>();
        public int OrderStage { get; set; }
    }
    public class ProductInBasket
    {
        public string ProductName { get; set; }
        public decimal Amount { get; set; }
        public decimal Price { get; set; }
    }
}
