/*
 * Contract for admin panel session state and navigation: two separately set languages, one for the
 * panel and one for browsing objects, phrase translation with format parameters, a debug flag, and
 * the admin menu, breadcrumbs and page availability worked out for a given client.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.Admin;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaProvider
{
    bool DebugMode { get; set; }

    LanguageDto GetPanelLanguage();
    void SetPanelLangage(int languageId);

    LanguageDto GetObjectBrowseLanguage();
    void SetObjectBrowseLangage(int languageId);
    bool IsCurrentObjectBrowseLanguageEqualToBaseLanguage();

    /// <summary>
    /// phraseParams is a params array, so zero or more values may follow phraseLocation in a call.
    /// </summary>
    string GetTranslation(string phrase, MiejsceFrazy phraseLocation, params object[] phraseParams);

    List<ElementMenuAdmin> GetAdminMenuForCurrentClient(IKlient client);

    List<ElementMenuAdmin> GetAdminBreadcrumbs(IKlient klient,
        AdminPageIdentificator adminPageIdentificator);

    bool IsPageAvailableForCurrentClient(IKlient client, AdminPageIdentificator adminPageIdentificator);
}
