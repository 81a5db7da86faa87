/*
 * Declares detail plan operations returning ServiceResult: list all, list by date, add, and fetch
 * by work order id or by date, shift and machine. A boolean check takes month, year and machine
 * id.
 */
using Vallalin.Zalverex.Entities.Concrete.DTOs;
using Vallalin.Zalverex.Entities.Models;
using System;

namespace Vallalin.Zalverex.Business.Abstract
{
    public interface IDetailPlanService
    {
        ServiceResult GetAllPlan();
        ServiceResult GetPlanByDate(DateTime date);
        ServiceResult Add(DetailPlan entity);
        bool CheckDtPlanByMachineId(int month, int year, int machineId);

        ServiceResult GetDetailPlanForWo(DateTime date, int shiftId, int MachineId);

        ServiceResult GetDetailPlanByWoId(int workOrderId);
    }
}
