/*
 * Migrates the document preview content pages in three ordered steps. First it imports three
 * system pages from JSON templates when they are missing. Next it copies the export format setting
 * from each old preview control onto the matching control on a new page. Last it deletes the page
 * with symbol "podglad-dokumentu". The order matters because the second step looks up controls on
 * the pages the first step inserts. A page is a Tresc row with TrescWiersz rows and TrescKolumna
 * columns, each linked to its parent by ParentId.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums.JS;
using EvroTec.Hurt.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using EvroTec.Hurt.Model48.Dependency;
using ServiceStack.OrmLite;
using System.Security.AccessControl;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s56_003 : ISkryptAktualizujacy
    {
        private readonly IDaneDostep _dataAccess = Resolver.Resolve<IDaneDostep>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();
        private readonly ITresciDostep _pageAccess = Resolver.Resolve<ITresciDostep>();

        /// <summary>
        /// Pairs each old preview page with its replacement; SetExportFormatsForOrder walks these
        /// pairs.
        /// </summary>
        private readonly Dictionary<PageIdentificator, PageIdentificator> OldPageVsNewPage = new Dictionary<PageIdentificator, PageIdentificator>
        {
            { PageIdentificator.OrderPreview, PageIdentificator.DocumentOrderPreview },
            { PageIdentificator.InvoicePreview, PageIdentificator.DocumentInvoicePreview },
            { PageIdentificator.OfferPreview, PageIdentificator.DocumentOfferPreview }
        };

        private readonly string[] DocumentSystemPages = new[]
        {
            "DocumentOrderPreviewPage.json",
            "DocumentInvoicePreviewPage.json",
            "DocumentOfferPreviewPage.json"
        };

        /// <summary>
        /// Full type strings, quotes included. A column matches when its type description is a
        /// substring of this text.
        /// </summary>
        private readonly string OldControlType = "\"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.Dokumenty,EvroTec.Hurt.Web.Site2\"";
        private readonly string NewControlType = "\"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.DocumentExportFormatsControl,EvroTec.Hurt.Web.Site2\"";

        private readonly string OldExportFormatsPropName = "DostepneFormatyWydruku";
        private readonly string NewExportFormatsPropName = "ExportFormats";

        /// <summary>
        /// Template files are read from under the application's base directory.
        /// </summary>
        private readonly string SystemPagesDefaultPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"DomyslnaKonfiguracja\Szablony\StronySystemowe");
        private readonly string DocumentPreviewPage = "podglad-dokumentu";
        public void Uruchom(IQueryWrapper dbContext)
        {
            AddDocumentSystemPages();
            SetExportFormatsForOrder();
            DeleteDocumentPreviewPage();
        }

        private void SetExportFormatsForOrder()
        {
            // When the old page has an old-style control, its export formats replace the value on
            // the new control; if the old control has none, an empty set is stored instead.
            foreach (var page in OldPageVsNewPage)
            {
                var oldControl = GetDocumentPreviewControlBySystemPage(page.Key, OldControlType);
                if (oldControl != null)
                {
                    var newControl = GetDocumentPreviewControlBySystemPage(page.Value, NewControlType);

                    // Makes sure the key exists before either branch below assigns it.
                    if (!newControl.ParametryDynamiczne.TryGetValue(NewExportFormatsPropName, out var newExportFormatsPropertyValue))
                    {
                        newControl.ParametryDynamiczne.Add(NewExportFormatsPropName, new HashSet<string>());
                    }

                    if (!oldControl.ParametryDynamiczne.TryGetValue(OldExportFormatsPropName, out var oldExportFormatsPropertyValue))
                    {
                        newControl.ParametryDynamiczne[NewExportFormatsPropName] = new HashSet<string>();
                    }
                    else
                    {
                        newControl.ParametryDynamiczne[NewExportFormatsPropName] = oldExportFormatsPropertyValue;
                    }
                    // Saved under the user returned by SztucznyAdministrator.
                    _dataAccess.AktualizujPojedynczy(newControl, _clientManager.SztucznyAdministrator());
                }

            }
        }

        /// <summary>
        /// Inserts each template page only if no Tresc row has the same StronaSystemowa. A missing
        /// template file throws, which stops the whole script.
        /// </summary>
        private void AddDocumentSystemPages()
        {
            foreach (var systemPage in DocumentSystemPages)
            {
                // The template is found by exact full-path comparison among the directory's JSON
                // files.
                var tmpPath = Directory.GetFiles(SystemPagesDefaultPath, "*.json").FirstOrDefault(x => string.Equals(x, Path.Combine(SystemPagesDefaultPath, systemPage), StringComparison.InvariantCulture));
                if (string.IsNullOrEmpty(tmpPath))
                {
                    throw new Exception("File not exist");
                }

                var page = JSonHelper.Deserialize<TresciImport>(File.ReadAllText(tmpPath));
                // Ids are reset to 0 here and on rows and columns so that every insert gets a new
                // identity.
                page.Id = 0;

                // StronaSystemowa is compared by its ToString text; a result of 0 means no
                // existing page.
                var pageExist = _dataAccess.DbORM.SqlList<int>("SELECT ID FROM Tresc WHERE StronaSystemowa = @stronaSystemowa", new { stronaSystemowa = page.StronaSystemowa.ToString() }).FirstOrDefault();
                if (pageExist == 0)
                {
                    _dataAccess.DbORM.Insert(page);
                    // The new page's id is taken as the highest Tresc Id after the insert, and
                    // each row's id is found the same way from TrescWiersz.
                    var lastIndex = _dataAccess.DbORM.SqlList<int>("SELECT max(Id) FROM Tresc").First();

                    foreach (var row in page.Wiersze)
                    {
                        row.Id = 0;
                        row.ParentId = lastIndex;
                        _dataAccess.DbORM.Insert(row);
                        var lastIndexRow = _dataAccess.DbORM.SqlList<int>("SELECT max(Id) FROM TrescWiersz").First();
                        foreach (var col in row.Kolumny)
                        {
                            col.Id = 0;
                            col.ParentId = lastIndexRow;
                            _dataAccess.DbORM.Insert(col);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the old preview page by its Symbol, if such a page exists.
        /// </summary>
        private void DeleteDocumentPreviewPage()
        {
            var page = _dataAccess.Pobierz<Tresc>(_clientManager.SztucznyAdministrator(), x => x.Symbol == DocumentPreviewPage).FirstOrDefault();

            if (page != null)
            {
                _dataAccess.UsunPojedynczy<Tresc>(page.Id);
            }
        }

        /// <summary>
        /// Returns the first column on the given system page whose type matches controlType, or
        /// null when the page or a match is missing. It loads every TrescKolumna and filters in
        /// memory by the page's row ids.
        /// </summary>
        private TrescKolumna GetDocumentPreviewControlBySystemPage(PageIdentificator systemPage, string controlType)
        {
            var page = _dataAccess.Pobierz<Tresc>(_clientManager.SztucznyAdministrator(), x => (int?)x.StronaSystemowa == (int?)systemPage).FirstOrDefault();

            if (page is null)
            {
                return null;
            }

            var rows = _dataAccess.Pobierz<TrescWiersz>(_clientManager.SztucznyAdministrator(), x => x.ParentId == page.Id);

            return _dataAccess.Pobierz<TrescKolumna>(_clientManager.SztucznyAdministrator(), null)
                .Where(x => x.TypWlasciwy != null && controlType.Contains(TypeExtensions.PobierzOpisTypu(x.TypWlasciwy)) && x.ParentId.HasValue && rows.Select(y => y.Id).Contains(x.ParentId.Value))
                .FirstOrDefault();
        }
    }
}
