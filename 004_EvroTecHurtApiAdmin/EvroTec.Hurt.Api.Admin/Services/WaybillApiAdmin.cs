/*
 * Implements waybill administration over the api3/waybill route through the inherited
 * EvrotecExecutor: a full read, a read by months, an add through Post and a delete through Delete.
 * Add and delete both take whole WaybillApi objects.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Enums;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class WaybillApiAdmin : WaybillApiCustomer, IWaybillApiAdmin
    {
        public WaybillApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public List<WaybillApi> Get() => EvrotecExecutor.Get<WaybillApi>("api3/waybill").Items;
        /// <summary>
        /// The tuple name monthsAgo matches the {monthsAgo} placeholder in the route and is sent as
        /// a UrlSegment; the int is cast to object to fit the tuple's element type.
        /// </summary>
        public List<WaybillApi> GetMonthsAgo(int mothsAgo) => EvrotecExecutor.Get<WaybillApi>("api3/waybill/fromDate/{monthsAgo}", ("monthsAgo", (object)mothsAgo, ParamType.UrlSegment)).Items;
        public void Add(List<WaybillApi> waybills) => EvrotecExecutor.Post("api3/waybill", waybills, 100);
        public void Delete(List<WaybillApi> waybills) => EvrotecExecutor.Delete("api3/waybill", waybills, 1000);

    }
}
