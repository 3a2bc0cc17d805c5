/*
 * Sorts generic object lists either by a Sortowanie description or, in the obsolete overload, by
 * column name and direction.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  public interface ISortManager
  {
    IList<T> SortujObiekty<T>(IList<T> obiekty, Sortowanie sortowanie, Type typObiektow = null);

    /// <summary>
    /// Obsolete makes callers get a compiler warning, and the overload is excluded from coverage
    /// metrics.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Obsolete]
    IList<T> SortujObiekty<T>(IList<T> obiekty, string sortKolumna, KolejnoscSortowania kolejnoscSortowania, Type typDanych = null);
  }
}
