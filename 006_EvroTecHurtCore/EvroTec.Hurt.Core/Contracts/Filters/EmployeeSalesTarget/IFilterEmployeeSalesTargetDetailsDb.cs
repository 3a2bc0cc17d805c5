/*
 * Contract for a chainable filter over employee sales target details. Every method returns the
 * same filter interface, so criteria such as document type, client, product, status, currency and
 * payment can be stacked.
 */
using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters.EmployeeSalesTarget
{
  public interface IFilterEmployeeSalesTargetDetailsDb
  {
    IFilterEmployeeSalesTargetDetailsDb ByDocumentTypes(params RodzajDokumentu[] types);
    IFilterEmployeeSalesTargetDetailsDb ByClientIds(params long[] ids);
    IFilterEmployeeSalesTargetDetailsDb ByProductIds(params long[] ids);
    IFilterEmployeeSalesTargetDetailsDb ByProductFeatureIds(params long[] ids);
    IFilterEmployeeSalesTargetDetailsDb ByStatusIds(params long[] ids);
    IFilterEmployeeSalesTargetDetailsDb ByDocumentPaid();
    IFilterEmployeeSalesTargetDetailsDb ByCurrencyIds(params long[] ids);
    /// <summary>
    /// Filters on the document date against date, with comparer choosing the kind of comparison.
    /// </summary>
    IFilterEmployeeSalesTargetDetailsDb ByDocumentDate(DateTime date, ComparerEnum comparer);
  }
}
