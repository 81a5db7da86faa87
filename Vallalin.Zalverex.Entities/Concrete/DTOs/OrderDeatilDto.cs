/*
 * Flattened view of one order: header fields, delivery location as both ids and names, the
 * ordering user's name, dates, payment and shipping choices, and a set of extra cost amounts with
 * a tax rate. Nearly every field is nullable, so a missing value arrives as null rather than zero.
 */
using System;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class OrderDeatilDto
    {
        public int OrderId { get; set; }

        public int? CustomerId { get; set; }

        /// <summary>
        /// Held as text, unlike the numeric OrderStatusCode enum.
        /// </summary>
        public string OrderStatusCode { get; set; }

        public int? UserId { get; set; }

        public DateTime? OrderCreateDate { get; set; }
        
        public int? ShippingTypeId { get; set; }

        public string Comment { get; set; }

        public string CurrencyName { get; set; }

        public string DeliveryAddress { get; set; }

        public string DeliveryCityName { get; set; }

        public string DeliveryDistrictName { get; set; }

        public string DeliveryCountryName { get; set; }

        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }

        public int? DeliveryCityId { get; set; }

        public int? DeliveryDistrictId { get; set; }

        public int? DeliveryCountryId { get; set; }

        public DateTime? OrderDate { get; set; }

        public DateTime? PlannedDeliveryDate { get; set; }
        
        public int? PaymentTypeId { get; set; }

        public string OrderNo { get; set; }

        public string CustomerPoNo { get; set; }

        public decimal? TransferAmount { get; set; }

        public decimal? GofreAmount { get; set; }

        public decimal? FilmAmount { get; set; }

        public decimal? KalipAmount { get; set; }

        public decimal? TasarimAmount { get; set; }

        public decimal? VergiAmount { get; set; }

        public decimal? VergiRate { get; set; }

        /// <summary>
        /// Stored as its own value; nothing here sums the individual extra amounts into it.
        /// </summary>
        public decimal? ExtraPriceTotalAmount { get; set; }
    }
}
