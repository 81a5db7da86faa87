/*
 * Binds SupportType and ZalverexContext to the generic repository base behind ISupportTypeDal,
 * declaring no members of its own.
 */
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using Vallalin.Core.DataAccess.EntityFramework;

namespace Vallalin.Zalverex.DataAccess.Concrete.EntityFramework
{
    public class EfSupportTypeDal: EfEntityRepositoryBase<SupportType, ZalverexContext>, ISupportTypeDal
    {
    }
}
