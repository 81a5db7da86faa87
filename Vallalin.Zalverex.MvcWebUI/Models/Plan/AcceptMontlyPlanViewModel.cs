/*
 * Holds the monthly plan acceptance screen: the plans and semi-products shown, the month and year
 * choices with the selected ids, and the fields for adding one semi-product amount to a month by
 * hand.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.Plan
{
    public class AcceptMontlyPlanViewModel
    {
        public string Code { get; set; }
        public decimal Amount { get; set; }
        public List<SemiProductDto> SProductList { get; set; }
        public List<MonthlyGeneralPlan> MonthlyGeneralPlans { get; set; }
        public string excelFile { get; set; }
        public string Period { get; set; }
        public List<Month> MonthList { get; set; }
        public List<int> YearList { get; set; }
        /// <summary>
        /// The selected month and year are ints, so a choice that is not posted stays 0.
        /// </summary>
        public int SelectedMonthId { get; set; }
        public int SelectedYearId { get; set; }
        /// <summary>
        /// Ay Planı manuel ekleme alanı icin
        /// </summary>
        public List<Entities.Models.SemiProduct> SemiProducts { get; set; }
        public int SelectedSemiProductId { get; set; }
        public int SemiProductAmountMontly { get; set; }
    }
}
