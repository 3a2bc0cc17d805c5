/*
 * Contract for the admin order pages: a filtered, ordered order table, a CSV row list built from
 * the same filter model, a builder applying that model to an IFilterZamowienieDb, a preview of one
 * order, and the last online payment status returned as a string.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Order;
using EvroTec.Hurt.Model.Contracts.CSVModels.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaOrderProvider
{
    AdminBetaObjectTable<AdminBetaOrderTableModel> GetFilteredAndOrderedOrderAdminTable(
        AdminBetaOrderTableFilter tableFilterModel, IKlient client, int languageId);

    /// <summary>
    /// Takes the same three arguments as the table call but returns a List of
    /// AdminBetaOrderCsvModel rows instead of an AdminBetaObjectTable.
    /// </summary>
    List<AdminBetaOrderCsvModel> GetAdminBetaOrderCsvImportModels(
        AdminBetaOrderTableFilter tableFilterModel, IKlient client, int languageId);

    IFilterZamowienieDb BuildOrderTableFilter(IFilterZamowienieDb filterAction, AdminBetaOrderTableFilter tableFilterModel);
    OrderDto GetOrderForPreview(IKlient client, long orderId, int languageId);

    /// <summary>
    /// Each part of an order has its own update call, and every call receives the whole OrderDto
    /// together with the acting IKlient.
    /// </summary>
    void UpdateOrderAddress(IKlient client, OrderDto order);
    void UpdateOrderAdditionalFields(IKlient client, OrderDto order);
    void UpdateOrderComments(IKlient client, OrderDto order);
    void UpdateOrderStatus(IKlient client, OrderDto order);
    void UpdateOrderDefinitionErp(IKlient client, OrderDto order);
    string GetLastOnlinePaymentStatus(IKlient client, long orderId);
}
