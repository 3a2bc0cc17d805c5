/*
 * Declares WaybillApi list operations: fetch all, fetch by an integer month count, add a batch and
 * delete a batch.
 */
using EvroTec.Hurt.Api.SdkModel;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IWaybillApiAdmin
    {
        List<WaybillApi> Get();
        List<WaybillApi> GetMonthsAgo(int mothsAgo);
        void Add(List<WaybillApi> waybills);
        void Delete(List<WaybillApi> waybills);
    }
}
