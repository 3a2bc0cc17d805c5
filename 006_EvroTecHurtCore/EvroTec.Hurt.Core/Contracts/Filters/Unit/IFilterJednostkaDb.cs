/*
 * Chainable filter for units that narrows the selection to the given ids.
 */
namespace EvroTec.Hurt.Core.Contracts.Filters.Unit
{
  public interface IFilterJednostkaDb
  {
    IFilterJednostkaDb WithIds(params long[] ids);
  }
}
