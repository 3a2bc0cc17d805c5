/*
 * Narrows order queries by id, B2B, ERP and customer numbers, dates, comments, values, import
 * errors, people, statuses, ERP definition, text fields, coupon, payment, delivery, cost location
 * and payment state. Each method returns IFilterZamowienieDb, so a caller chains all needed
 * conditions on one filter.
 */
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterZamowienieDb
    {
        IFilterZamowienieDb FilterById(long id);

        /// <summary>
        /// Takes a List&lt;long&gt;, while FilterByStatusIds uses params long[].
        /// </summary>
        IFilterZamowienieDb FilterByIds(List<long> id);

        IFilterZamowienieDb FilterByOrderNumberB2B(string orderNumberB2B);

        IFilterZamowienieDb FilterByOrderNumberERP(string orderNumberERP);

        /// <summary>
        /// Two methods take the customer order number; the second is named Exactly.
        /// </summary>
        IFilterZamowienieDb FilterByCustomerOrderNumber(string costomerOrderNumber);

        IFilterZamowienieDb FilterByCustomerOrderNumberExactly(string customerOrderNumber);

        /// <summary>
        /// The creation date arrives as a range string.
        /// </summary>
        IFilterZamowienieDb FilterByCreatedDate(string dateRange);

        IFilterZamowienieDb FilterByComments(string comment);

        /// <summary>
        /// The comparer sets how the stored net value relates to nettoValue; FilterByGrossValue
        /// uses the same pattern.
        /// </summary>
        IFilterZamowienieDb FilterByNettoValue(decimal nettoValue, ComparerEnum comparer);

        IFilterZamowienieDb FilterByGrossValue(decimal grossValue, ComparerEnum comparer);

        /// <summary>
        /// FilterByErrorNotification takes text, FilterByHasImportErrorNotification a bool.
        /// </summary>
        IFilterZamowienieDb FilterByErrorNotification(string error);

        IFilterZamowienieDb FilterByHasImportErrorNotification(bool hasError);

        IFilterZamowienieDb FilterByClientId(long clientId);

        IFilterZamowienieDb FilterByEmployeeThatPlacedOrderId(long employeeId);

        IFilterZamowienieDb FilterByPayerId(long payerId);

        IFilterZamowienieDb FilterByStatusId(long statusId);

        /// <summary>
        /// params accepts any number of status ids, or none.
        /// </summary>
        IFilterZamowienieDb FilterByStatusIds(params long[] statusIds);

        IFilterZamowienieDb FilterByDefinitionErp(string definitionErp);

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        IFilterZamowienieDb OnlyToImportERP();

        /// <summary>
        /// Five numbered text fields each get their own method, taking one string.
        /// </summary>
        IFilterZamowienieDb FilterByTextField1(string text);

        IFilterZamowienieDb FilterByTextField2(string text);

        IFilterZamowienieDb FilterByTextField3(string text);

        IFilterZamowienieDb FilterByTextField4(string text);

        IFilterZamowienieDb FilterByTextField5(string text);

        IFilterZamowienieDb FilterByCouponCode(string code);

        IFilterZamowienieDb FilterByPaymentName(string paymentName);

        IFilterZamowienieDb FilterByDeliveryName(string deliveryName);

        IFilterZamowienieDb FilterByCostLocation(string costLocation);

        /// <summary>
        /// Payment status and provider take one enum value each.
        /// </summary>
        IFilterZamowienieDb FilterByPaymentStatus(StatusPlatnosci paymentStatus);

        IFilterZamowienieDb FilterByPaymentProvider(ProviderPlatnosciOnline paymentProvider);

    }
}
