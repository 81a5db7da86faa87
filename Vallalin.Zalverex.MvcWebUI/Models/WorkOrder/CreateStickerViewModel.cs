/*
 * Holds the sticker creation screen for one work order product: the semi-product's code, name,
 * amount and weight, the sticker piece, amount and weight settings, the created stickers as
 * StickerDetail rows, and a flag for manual sticker creation.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using System.Collections.Generic;

namespace Vallalin.Zalverex.MvcWebUI.Models.WorkOrder
{
    public class CreateStickerViewModel
    {
        public int WorkOrderId { get; set; }
        public int WorkOrderProductId { get; set; }
        public string EmployeeName { get; set; }
        public string SemiProductCode { get; set; }
        public string SemiProductName { get; set; }
        public int Amount { get; set; }
        public decimal Weight { get; set; }
        public decimal AmountWeightRate { get; set; }
        public int StickerPiece { get; set; }
        public int StickerAmount { get; set; }
        public int StickerWeight { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until the code that fills the model sets it.
        /// </summary>
        public List<StickerDetail> Stickers { get; set; }
        public WorkOrderProductListDto WorkOrderProductListDto { get; set; }
        public int SelectedSemiProduct { get; set; }
        public int SelectedWorkOrderProductId { get; set; }
        public bool ManuelCreateSticker { get; set; }
    }

    public class StickerDetail
    {
        public int Id { get; set; }
        public int Amound { get; set; }
    }
}
