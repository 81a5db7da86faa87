/*
 * Plain data holder that pairs an integer Id with a Name string.
 */
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Plan
{
    public class Month
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
