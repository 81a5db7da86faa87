using System.Web;

namespace Vallalin.Reconciliation.MvcWebUI.Models.Plan
{
    public class Month
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
