using EvroTec.Hurt.Model.Enums.Individualization;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Individualization
{
  /// <summary>
  /// IFilterIndividualizationPriceDb
  /// </summary>
  public interface IFilterIndividualizationPriceDb
  {
    /// <summary>
    /// Filtruje ceny dla konkretnej individualizacji (pojedynczej).
    /// </summary>
    /// <param name="individualizationId">Id individualizacji</param>
    /// <returns></returns>
    IFilterIndividualizationPriceDb ByIndividualizationId(long individualizationId);

    /// <summary>
    /// Filtruje ceny dla listy individualizacji.
    /// </summary>
    /// <param name="individualizationIds">Lista ids individualizacj</param>
    /// <returns></returns>
    IFilterIndividualizationPriceDb ByIndividualizationIds(IEnumerable<long> individualizationIds);

    /// <summary>
    /// Filtruje ceny dla podanych walut.
    /// </summary>
    /// <param name="currencyIds">Waluty</param>
    /// <returns></returns>
    IFilterIndividualizationPriceDb ByCurrenyIds(params long[] currencyIds);

    /// <summary>
    /// Filtrowanie dla konkretnych typów wyceny the individualizations prices.
    /// </summary>
    /// <param name="priceMarkups">Typy cen</param>
    /// <returns></returns>
    IFilterIndividualizationPriceDb ByPriceMarkups(params IndividualizationPriceMarkup[] priceMarkups);

    /// <summary>
    /// Filtrowanie listy po id
    /// </summary>
    /// <param name="ids">lista id individualizacji</param>
    /// <returns></returns>
    IFilterIndividualizationPriceDb ByIds(params long[] ids);
  }
}
