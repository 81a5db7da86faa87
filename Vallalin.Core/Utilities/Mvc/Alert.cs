/*
 * Carries a message, its style and whether it can be dismissed, for a view to show.
 */
namespace Vallalin.Core.Utilities.Mvc
{
    public class Alert
    {
        public string AlertStyle { get; set; }
        public string Message { get; set; }
        public bool Dismissable { get; set; }
    }
}
