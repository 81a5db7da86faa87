/*
 * Flat form model for entering an order. It holds header and customer fields, delivery location
 * ids, product option ids, prices and totals, and payment terms. It also carries lookup lists for
 * cities, currencies, countries, shipping types and payment types that go with the matching id
 * fields.
 */
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Order
{
    public class OrderAddViewModel
    {
        public string OrderNo { get; set; }
        public string CustomerPoNo { get; set; }
        public int CustomerId { get; set; }
        public int OrderId { get; set; }
        public int BasketId { get; set; }
        public string CustomerTitle { get; set; }
        public string ProductName { get; set; }
        public string DeliveryAddress { get; set; }
        public string OrderComment { get; set; }
        /// <summary>
        /// Both dates default to DateTime.Today, midnight of the server's local date, when the
        /// model is built. A new form therefore starts on today's date unless binding supplies
        /// another.
        /// </summary>
        public DateTime OrderDate { get; set; } = System.DateTime.Today;
        public DateTime DeliverDate { get; set; } = System.DateTime.Today;
        /// <summary>
        /// These lookup collections pair with id fields below: Cities with DeliveryCityId,
        /// Countries with DeliveryCountryId, Currencies with CurrencyId, and so on.
        /// </summary>
        public IList<City> Cities { get; set; }
        public IList<Currency> Currencies { get; set; }
        public IList<Country> Countries { get; set; }
        public IList<ShippingType> ShippingTypes { get; set; }
        public IList<PaymentType> PaymentTypes { get; set; }
        public int DeliveryCountryId { get; set; }
        public int DeliveryCityId { get; set; }
        public int DeliveryDistrictId { get; set; }
        public int BoxFigureId { get; set; }
        public int BoxSizeId { get; set; }
        public int PrintTypeId { get; set; }
        public int PrintFigureId { get; set; }
        public int PrintFaceId { get; set; }
        public int MergerFigureId { get; set; }
        public int DeepFigureId { get; set; }
        public int CoverFigureId { get; set; }
        public int WindowId { get; set; }
        public int WindowSizeId { get; set; }
        public int LakId { get; set; }
        public int CurrencyId { get; set; }
        public int ProductAmount { get; set; }
        public int ShippingTypeId { get; set; }
        /// <summary>
        /// Money amounts use decimal, avoiding binary rounding in prices and tax.
        /// </summary>
        public decimal ProductUnitPrice { get; set; }
        public decimal ProductTaxRate { get; set; }
        public decimal ProductTaxPrice { get; set; }
        public decimal ShippingPrice { get; set; }
        public decimal GofrePrice { get; set; }
        public decimal FilmPrice { get; set; }
        public decimal KalipPrice { get; set; }
        public decimal TasarimPrice { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal BasketCalculate { get; set; }
        public int PaymentTypeId { get; set; }
        public int Expiry { get; set; }
        public bool HasGofre { get; set; }
    }
}
