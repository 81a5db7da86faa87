/*
 * Unit choices for a semi product, each with a display name.
 */
namespace Vallalin.Zalverex.Entities.Concrete.Enum
{
    using System;
    using System.ComponentModel.DataAnnotations;
    public enum SemiProductBirimCode
    {
        [Display(Name="Adet")]
        Adet=1,

        [Display(Name = "Agirlik")]
        Agirlik =2,
    }
}
