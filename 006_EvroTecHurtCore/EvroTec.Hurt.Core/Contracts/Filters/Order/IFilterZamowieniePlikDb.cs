/*
 * Chainable filter for files attached to orders. Each call returns the filter, so order, file,
 * basket-field symbol and file type criteria combine.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters.Order
{
  public interface IFilterZamowieniePlikDb
  {
    IFilterZamowieniePlikDb FilterByOrderIds(params long[] orderIds);
    /// <summary>
    /// File ids are int, while order ids are long.
    /// </summary>
    IFilterZamowieniePlikDb FilterByFileIds(params int[] fileIds);
    IFilterZamowieniePlikDb FilterByBasketFieldSymbol(string basketFieldSymbol);
    IFilterZamowieniePlikDb FilterByFileType(RodzajPliku fileType);
  }
}
