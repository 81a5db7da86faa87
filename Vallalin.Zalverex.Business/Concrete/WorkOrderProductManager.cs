/*
 * Passes work-order product operations through to IWorkOrderProductDal. Add, GetList, Get and
 * GetProductionStatusOfSmPrd return the data layer's values directly. Update and Delete catch
 * exceptions and report through one shared ServiceResult, which each call clears and refills.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Constants;
using Vallalin.Zalverex.Entities.Models;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class WorkOrderProductManager : IWorkOrderProductService
    {
        private IWorkOrderProductDal _WorkOrderProductDal;
        /// <summary>
        /// Shared by Update and Delete. The returned reference is the same object each time, so a
        /// later call overwrites an earlier result.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();
        public WorkOrderProductManager(IWorkOrderProductDal WorkOrderProductDal)
        {
            _WorkOrderProductDal = WorkOrderProductDal;
        }

        public WorkOrderProduct Add(WorkOrderProduct entity)
        {
            return _WorkOrderProductDal.Add(entity);
        }

        public ServiceResult Update(WorkOrderProduct entity)
        {
            _serviceResult.Clear();
            try
            {
                // No ResultValue or AlertType is set, so callers see only the code and message.
                _WorkOrderProductDal.Update(entity);
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;
                _serviceResult.ReturnMessage = ReturnMessage.ProcessOkMessage;
            }
            catch (System.Exception)
            {
                _serviceResult.ReturnCode = ReturnResult.WorkOrderAddProductResultUpdateError;
                _serviceResult.ReturnMessage = ReturnMessage.WorkOrderAddProductResultUpdateErrorMessage;
            }

            return _serviceResult;
        }
        
        public List<WorkOrderProduct> GetList(Expression<System.Func<WorkOrderProduct, bool>> filter = null)
        {
            return _WorkOrderProductDal.GetList(filter);
        }

        public WorkOrderProduct Get(int id)
        {
            // Builds an Id equality predicate. What comes back when no row matches depends on the
            // data layer.
            return _WorkOrderProductDal.Get(p => p.Id == id);
        }

        public ServiceResult Delete(WorkOrderProduct entity)
        {
            _serviceResult.Clear();
            try
            {
                _WorkOrderProductDal.Delete(entity);
                _serviceResult.ReturnCode = ReturnResult.ProcessOk;
                _serviceResult.ReturnMessage = ReturnMessage.ProcessOkMessage;
            }
            catch (System.Exception)
            {
                // Delete reports failure with the same return code as Update and differs only in
                // its literal message.
                _serviceResult.ReturnCode = ReturnResult.WorkOrderAddProductResultUpdateError;
                _serviceResult.ReturnMessage = "WorkOrder Ürünlerini Silme Sırasında Hata Alındı.";
            }

            return _serviceResult;
        }

        public List<WorkOrderDetailDto> GetProductionStatusOfSmPrd(int year, int month, int smId)
        {
            // The parameters are forwarded unchanged. The result is a list of WorkOrderDetailDto
            // rather than entities.
            return _WorkOrderProductDal.GetProductionStatusOfSmPrd(year, month, smId);
        }
    }
}
