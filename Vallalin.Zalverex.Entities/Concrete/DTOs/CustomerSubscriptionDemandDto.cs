/*
 * Flattened row for listing subscription demands, with customer code, company, demand date, and
 * subscription type and status as text.
 */
using System;

namespace Vallalin.Zalverex.Entities.Concrete.DTOs
{
    public class CustomerSubscriptionDemandDto
    {
        public int Id { get; set; }

        public string CustomerCode { get; set; }

        public string CompanyName { get; set; }

        public DateTime DemandDate { get; set; }

        public string SubscriptionType { get; set; }

        public string Status { get; set; }
    }
}
