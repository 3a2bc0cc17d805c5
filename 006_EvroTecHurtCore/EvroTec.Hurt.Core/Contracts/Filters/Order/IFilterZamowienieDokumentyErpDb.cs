/*
 * Chainable filter for links between orders and ERP documents, narrowing by order ids or document
 * ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters.Order
{
  public interface IFilterZamowienieDokumentyErpDb
  {
    IFilterZamowienieDokumentyErpDb FilterByOrderIds(params long[] filter);
    IFilterZamowienieDokumentyErpDb FilterByDocumentIds(params long[] filter);
  }
}
