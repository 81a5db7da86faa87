/*
 * Implements work order business logic over five data-access objects supplied to the constructor.
 * Add, Get, GetList and GetWorkOrderBySmPrdId pass straight through to the work order store.
 * GetWorkOrderList, Update and Delete catch any exception and report a numeric code and a message
 * in a ServiceResult. GetListDetail and GetSemiProducts build DTOs by querying the waste, stop or
 * semi-product stores once per row. Every ServiceResult method clears and refills one shared
 * field, so the next such call on the same manager overwrites a result a caller still holds.
 */
using Vallalin.Zalverex.Business.Abstract;
using Vallalin.Zalverex.DataAccess.Abstract;
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Vallalin.Zalverex.Business.Concrete
{
    public class WorkOrderManager : IWorkOrderService
    {
        IWorkOrderDal _workOrderDal;
        IWorkOrderProductDal _workOrderProductDal;
        ISemiProductDal _semiProductDal;
        IProductWasteDal _productWasteDal;
        IProductStopDal _productStopDal;
        /// <summary>
        /// One instance is reused and returned by every ServiceResult method, so a result held
        /// across calls changes under the caller.
        /// </summary>
        private readonly ServiceResult _serviceResult = new ServiceResult();
        public WorkOrderManager(IWorkOrderDal workOrderDal, IWorkOrderProductDal workOrderProductDal, ISemiProductDal semiProductDal, IProductWasteDal productWasteDal, IProductStopDal productStopDal)
        {
            _workOrderDal = workOrderDal;
            _workOrderProductDal = workOrderProductDal;
            _semiProductDal = semiProductDal;
            _productWasteDal = productWasteDal;
            _productStopDal = productStopDal;
        }
        /// <summary>
        /// Returns whatever the store's Add returns, with no ServiceResult wrapping and no
        /// exception handling, unlike Update and Delete.
        /// </summary>
        public WorkOrder Add(WorkOrder entity)
        {
            return _workOrderDal.Add(entity);
        }

        public ServiceResult GetWorkOrderList()
        {
            // Reset first, because the shared result still carries the previous call's values.
            _serviceResult.Clear();

            try
            {
                // The success fields are set before the store call; if that call throws, the catch
                // overwrites them with code 664.
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
                _serviceResult.ResultValue = _workOrderDal.GetWorkOrderList();
            }
            catch (Exception)
            {
                // Any exception is swallowed and only a code and message survive; the exception
                // detail is not kept.
                _serviceResult.ReturnCode = 664;
                _serviceResult.ReturnMessage = "Görev Listeleme Sırasında Hata Alındı.";
            }
            return _serviceResult;
        }

        public ServiceResult Update(WorkOrder entity)
        {
            _serviceResult.Clear();

            try
            {
                // The store update runs before the success fields are set, so a throw skips them
                // and the catch reports 667.
                _workOrderDal.Update(entity);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                // Delete also reports 667, so only the message tells which operation failed.
                _serviceResult.ReturnCode = 667;
                _serviceResult.ReturnMessage = "Üretim Sonucu Ekleme Sırasında Hata Alındı.";
            }

            return _serviceResult;
        }

        public List<WorkOrder> GetList(Expression<Func<WorkOrder, bool>> filter = null)
        {
            // A null filter is handed on unchanged; its meaning is left to the store.
            return _workOrderDal.GetList(filter);
        }

        public List<WorkOrderListDto> GetListDetail(DateTime date, int shift, int machineId)
        {

            // Rows arrive already narrowed by date, shift and machine, and each is then enriched
            // with its wastes and stops.
            List<WorkOrderListDto> workOrderDetails = _workOrderDal.GetListDetail(date, shift, machineId);

            foreach (var item in workOrderDetails)
            {
                // There is one waste query and one stop query per row, so n rows cost 2n+1 store
                // calls: 10 rows make 21.
                var wastes = _productWasteDal.GetList(c => c.WorkOrderProductId == item.WorkOrderProductId);
                // When the store returns null, WasteList is left as the DTO had it.
                if (wastes != null)
                {
                    // Each waste becomes a ListModel carrying its id, its waste type as ItemId and
                    // its amount as ItemAmount.
                    item.WasteList = wastes.Select(c => new ListModel
                    {
                        Id = c.Id,
                        ItemId = c.WasteTypeId,
                        ItemAmount = c.WasteAmount
                    }).ToList();

                }
                var stops = _productStopDal.GetList(c => c.WorkOrderProductId == item.WorkOrderProductId);
                if (stops != null)
                {
                    // Stops map the same way, with stop type as ItemId and StopTime as ItemAmount.
                    item.StopList = stops.Select(c => new ListModel
                    {
                        Id = c.Id,
                        ItemId = c.StopTypeId,
                        ItemAmount = c.StopTime
                    }).ToList();

                }


            }

            return workOrderDetails;
        }

        public WorkOrder Get(int id)
        {
            // The result for an id with no record depends on the store's Get.
            return _workOrderDal.Get(p => p.Id == id);
        }

        public WorkOrderProductListDto GetSemiProducts(int workOrderId)
        {
            WorkOrderProductListDto list = new WorkOrderProductListDto();

            list.WorkOrderId = workOrderId;

            // Each product line of the work order is paired with its semi-product, costing one
            // store call per line.
            foreach (var item in _workOrderProductDal.GetList(p => p.WorkOrderId == workOrderId))
            {
                // DisplayName and Id are read directly from this result, so every line must point
                // at a semi-product the store can return.
                var semiProduct = _semiProductDal.Get(p => p.Id == item.SemiProductId);
                // ActualAmount is exposed as DailyCompletedAmount, and the line's own id becomes
                // WorkOrderProductId.
                list.WorkOrderProducts.Add(new WorkOrderProductDetail()
                {
                    SemiProductName = semiProduct.DisplayName,
                    PlannedAmount = item.PlannedAmount,
                    DailyCompletedAmount = item.ActualAmount,
                    SemiProductId = semiProduct.Id,
                    WorkOrderProductId = item.Id
                });
            }

            return list;
        }

        public List<WorkOrderDetailDto> GetWorkOrderBySmPrdId(int semiPrdId, int productionPlanId)
        {
            // Passes through to the store's detail query, keyed by semi-product id and production
            // plan id.
            return _workOrderDal.GetWorkOrderDetailBySmPrdId(semiPrdId, productionPlanId);
        }

        public ServiceResult Delete(WorkOrder entity)
        {
            _serviceResult.Clear();

            try
            {
                // The store delete runs before the success fields are set, so a throw skips them
                // and the catch reports 667, the same code Update uses.
                _workOrderDal.Delete(entity);
                _serviceResult.ReturnCode = 0;
                _serviceResult.ReturnMessage = "İşlem Başarıyla Tamamlandı.";
            }
            catch (Exception)
            {
                _serviceResult.ReturnCode = 667;
                _serviceResult.ReturnMessage = "WorkOrder Silme Sırasında Hata Alındı.";
            }

            return _serviceResult;
        }

    }
}
