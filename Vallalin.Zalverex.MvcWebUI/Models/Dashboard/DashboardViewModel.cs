/*
 * Holds three integer counts for the dashboard view.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Dashboard
{
    public class DashboardViewModel
    {
        public int WaitingCustomerConfirmCount { get; set; }
        public int DeliveryOrderCount { get; set; }
        public int WaitingConfirmCount { get; set; }
    }
}
