/*
 * Hands sticker create, read, update and delete calls to IStickerDal unchanged. Add returns the
 * entity the data layer hands back.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class StickerManager : IStickerService
    {
        private readonly IStickerDal _StickerDal;

        public StickerManager(IStickerDal StickerDal)
        {
            _StickerDal = StickerDal;
        }

        public Sticker Add(Sticker entity)
        {
            return _StickerDal.Add(entity);
        }

        public void Delete(Sticker entitiy)
        {
            _StickerDal.Delete(entitiy);
        }

        /// <summary>
        /// Matches Id exactly; behaviour on no match is left to IStickerDal.Get.
        /// </summary>
        public Sticker Get(int id)
        {
            return _StickerDal.Get(p => p.Id == id);
        }

        /// <summary>
        /// Forwards the optional filter as given, including null.
        /// </summary>
        public List<Sticker> GetAll(Expression<Func<Sticker, bool>> filter = null)
        {
            return _StickerDal.GetList(filter);
        }

        public void Update(Sticker entity)
        {
            _StickerDal.Update(entity);
        }
    }
}
