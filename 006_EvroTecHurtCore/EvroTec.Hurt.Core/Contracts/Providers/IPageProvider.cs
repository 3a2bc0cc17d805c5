/*
 * Declares page rendering and admin access. It covers building a PageToRenderDto by symbol, by id
 * or for the home page, and reading rows, columns and controls for admin. It also covers rendering
 * page elements, reading pages and elements from the database, clearing several caches, and cached
 * control output. Most members take an IEvrotecHelper for the current request.
 */
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Page;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IPageProvider
    {
        Dictionary<string, string> GetAllPagesDictionary(IEvrotecHelper evrotecHelper, List<string> keyFilter, string valueFilter);

        /// <summary>
        /// useClientFromEvrotecHelper defaults to true. GetPageToRenderById has no such switch.
        /// </summary>
        PageToRenderDto GetPageToRenderBySymbol(string symbol, IEvrotecHelper evrotecHelper, bool isRequestFromMobileDevice, bool isAjaxRequest, bool useClientFromEvrotecHelper = true);

        PageToRenderDto GetHomePage(IEvrotecHelper evrotecHelper, bool isRequestFromMobileDevice);

        /// <summary>
        /// T must implement IKontrolkaTresciBaza. The admin variant below has the same constraint
        /// but no mobile flag.
        /// </summary>
        T GetPageControlById<T>(long controlId, IEvrotecHelper evrotecHelper, bool isRequestFromMobileDevice = false) where T : IKontrolkaTresciBaza;

        List<TrescWiersz> GetRowsForAdmin(long pageId, IEvrotecHelper evrotecHelper);

        List<TrescKolumnaBll> GetControlsForAdmin(long rowId, IEvrotecHelper evrotecHelper);
        T GetPageControlByIdForAdmin<T>(long controlId, IEvrotecHelper evrotecHelper) where T : IKontrolkaTresciBaza;
        /// <summary>
        /// The clearing members take IList&lt;object&gt; rather than typed lists.
        /// </summary>
        void ClearFrontLayout(IList<object> obj);
        PageElementToRenderDto GetPageElementToRender(long pageElementId, bool isRequestFromMobileDevice, IEvrotecHelper evrotecHelper);

        void ClearPagesCache(IList<object> objects);

        void ClearPageElementsCache(IList<object> objects);
        Tresc GetActivePageFromDb(long pageId, IEvrotecHelper evrotecHelper);
        ElementStrony GetPageElementFromDb(long pageElementId, IEvrotecHelper evrotecHelper);

        PageToRenderDto GetPageToRenderById(long id, IEvrotecHelper evrotecHelper, bool isRequestFromMobileDevice, bool isAjaxRequest);

        /// <summary>
        /// The output is passed as a Func&lt;string&gt; rather than a string, so producing it is
        /// left to the implementation.
        /// </summary>
        string GetControlOutputFromCacheIfEnabled(System.Func<string> htmlActionOutput, long controlId, IEvrotecHelper evrotecHelper);
    }
}
