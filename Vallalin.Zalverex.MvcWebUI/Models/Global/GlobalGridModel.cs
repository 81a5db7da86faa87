/*
 * A ServiceResult that also carries the total record count for grid responses.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System.Web;

namespace Vallalin.Zalverex.MvcWebUI.Models.Global
{
    public class GlobalGridModel : ServiceResult
    {
        public int TotalNumberOfRecords { get; set; }
    }
}
