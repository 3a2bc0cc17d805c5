/*
 * Chainable filter for individualizations. Each call adds one criterion (ids, name, types, active
 * flag or attribute) and returns the filter for further chaining.
 */
using EvroTec.Hurt.Model.Enums.Individualization;

namespace EvroTec.Hurt.Core.Contracts.Individualization
{
  public interface IFilterIndividualizationDb
  {
    IFilterIndividualizationDb ByIds(params int[] ids);
    IFilterIndividualizationDb ByName(string name);
    IFilterIndividualizationDb ByTypes(params IndividualizationType[] types);
    IFilterIndividualizationDb ByActive(bool active);
    IFilterIndividualizationDb ByAttributeId(int attributeId);
  }
}
