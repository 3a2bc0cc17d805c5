/*
 * Copies the export format list configured on the document export control of the order and invoice
 * system pages into application settings. For each page in the dictionary,
 * GetDocumentPreviewControlBySystemPage finds the first matching column on that page. SetConfig
 * then stores that column's ExportFormats value under the page's setting symbol, creating the
 * setting when none exists yet.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_000 : ISkryptAktualizujacy
    {
        readonly IDaneDostep _dataAccess = Model48.Dependency.Resolver.Resolve<IDaneDostep>();
        readonly IClientManager _clientManager = Model48.Dependency.Resolver.Resolve<IClientManager>();
        readonly ITresciDostep _pageAccess = Model48.Dependency.Resolver.Resolve<ITresciDostep>();
        /// <summary>
        /// Includes literal quote characters; it serves as the text that a column's type
        /// description must appear in.
        /// </summary>
        readonly string DocumentExportFormatsControlType = "\"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.DocumentExportFormatsControl,EvroTec.Hurt.Web.Site2\"";
        readonly string ExportFormatsPropName = "ExportFormats";
        /// <summary>
        /// Maps each page to its setting symbol; only these two pages are processed.
        /// </summary>
        readonly Dictionary<PageIdentificator, string> PageIdentyficatorVsConfigSymbol = new Dictionary<PageIdentificator, string>
        {
            { PageIdentificator.Zamowienie, "OrderExportFormats" },
            { PageIdentificator.Faktura, "InvoiceExportFormats" }
        };
        public void Uruchom(IQueryWrapper dbContext)
        {
            SetExportFormats();
        }

        private void SetExportFormats()
        {
            foreach (var page in PageIdentyficatorVsConfigSymbol)
            {
                var control = GetDocumentPreviewControlBySystemPage(page.Key, DocumentExportFormatsControlType);

                // A page with no such control, or a control without an ExportFormats entry, leaves
                // its setting untouched.
                if (control is not null)
                    if (control.ParametryDynamiczne.TryGetValue(ExportFormatsPropName, out object value))
                        SetConfig(page.Value, value.ToString());
            }
        }

        private void SetConfig(string symbol, string value)
        {
            // Example: a stored value "A B" is saved as "A_B".
            value = value.Replace(" ", "_");
            // Takes the first setting with this symbol; if none exists, a new one is built, and
            // both cases are saved through the same call.
            var configParam = _dataAccess.Pobierz<Ustawienie>(_clientManager.SztucznyAdministrator(), x => x.Symbol == symbol).FirstOrDefault();

            if (configParam is null)
            {
                configParam = new Ustawienie
                {
                    Symbol = symbol,
                    Wartosc = value
                };
            }
            else
            {
                configParam.Wartosc = value;
            }

            _dataAccess.AktualizujPojedynczy(configParam, _clientManager.SztucznyAdministrator());
        }

        private TrescKolumna GetDocumentPreviewControlBySystemPage(PageIdentificator systemPage, string controlType)
        {
            // Finds the page whose StronaSystemowa equals the enum's integer value; without such a
            // page there is nothing to read.
            var page = _dataAccess.Pobierz<Tresc>(_clientManager.SztucznyAdministrator(), x => x.StronaSystemowa == (int)systemPage).FirstOrDefault();
            if (page is null)
                return null;

            var rows = _dataAccess.Pobierz<TrescWiersz>(_clientManager.SztucznyAdministrator(), x => x.ParentId == page.Id);
            // Keeps columns that have a type whose PobierzOpisTypu() text occurs inside
            // controlType and whose parent is one of the page's rows; it returns the first hit or
            // null.
            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator()).Where(x => x.TypWlasciwy != null && controlType.Contains(x.TypWlasciwy.PobierzOpisTypu()) && x.ParentId.HasValue && rows.Select(y=> y.Id).Contains(x.ParentId.Value)).FirstOrDefault();
        }
    }
}
