/*
 * Declares lookups of system pages by PageIdentificator: a map from language id to Tresc, a single
 * Tresc or its symbol, and all pages with their PageOpenInformation lists.
 */
#region

using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Page;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface ISystemPageProvider
{
    Dictionary<int, Tresc> GetLanguageIdsVsSystemPages(PageIdentificator pageIdentificator);

    /// <summary>
    /// languageId is optional and defaults to null here and in GetSystemPageSymbol.
    /// </summary>
    Tresc GetSystemPage(PageIdentificator pageIdentificator, int? languageId = null);
    
    string GetSystemPageSymbol(PageIdentificator pageIdentificator, int? languageId = null);

    Dictionary<PageIdentificator, List<PageOpenInformation>> GetSystemPagesWithOpenInfo();
}
