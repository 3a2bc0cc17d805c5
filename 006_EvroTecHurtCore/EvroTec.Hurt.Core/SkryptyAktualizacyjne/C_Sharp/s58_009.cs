/*
 * Sets up catalog print templates. MoveExistingTemplateFiles marks each template file that exists
 * on disk as an MRT file, moves it under the catalog template folder and saves the template's new
 * file id. CreateDefaultTemplates then makes sure the target folders exist, uploads a shared
 * preview image and one .mrt file for each entry in Templates, and creates each template unless
 * one with the same name and file id already exists. Files are copied from the
 * DomyslnaKonfiguracja folder under the application's base directory, and an upload is skipped
 * when the target folder already holds a file with that name.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.CatalogPrintTemplate;
using EvroTec.Hurt.Core.Contracts.Providers.Site;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.AdminBeta.FileExplorer;
using EvroTec.Hurt.Model.Enums.CatalogPrintTemplate;
using EvroTec.Hurt.Model48.Dependency;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_009 : ISkryptAktualizujacy
    {
        /// <summary>
        /// All providers are resolved when the instance is created, so they must be registered
        /// before this script is constructed.
        /// </summary>
        private readonly IFileProvider _fileProvider = Resolver.Resolve<IFileProvider>();
        private readonly ICatalogPrintTemplateProvider _catalogPrintTemplateProvider = Resolver.Resolve<ICatalogPrintTemplateProvider>();
        private readonly IAdminBetaFileExplorerProvider _adminBetaFileExplorerProvider = Resolver.Resolve<IAdminBetaFileExplorerProvider>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();
        private readonly ISiteProvider _siteProvider = Resolver.Resolve<ISiteProvider>();

        /// <summary>
        /// Source folder of the bundled default files; every file that UploadFileAndReturnFileId
        /// handles must exist here.
        /// </summary>
        private readonly string DefaultCatalogPrintTemplatesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DomyslnaKonfiguracja\\CatalogPrintTemplates");
        private readonly string ImageFilesDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zasoby\\Obrazki\\DefaultTemplates");
        private readonly string DefaultCatalogPrintTemplateFilesDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zasoby\\CatalogPrintTemplate\\DefaultTemplates");
        /// <summary>
        /// Given to MoveFile as a relative target, unlike the absolute folders above.
        /// </summary>
        private readonly string CatalogPrintTemplateFilesDirectory = "\\zasoby\\CatalogPrintTemplate\\";
        private readonly string SubDirectory = "DefaultTemplates";
        /// <summary>
        /// Maps each template name, which is also its .mrt file name without extension, to the
        /// places where the template is offered.
        /// </summary>
        private readonly Dictionary<string, CatalogPrintTemplatePlaceOfUsage[]> Templates = new Dictionary<string, CatalogPrintTemplatePlaceOfUsage[]>
        {
            { "Wydruk cen ofertowania bez tab", new CatalogPrintTemplatePlaceOfUsage[]{CatalogPrintTemplatePlaceOfUsage.WidokKasaPanel}},
            { "Wydruk cen ofertowania tab", new CatalogPrintTemplatePlaceOfUsage[]{CatalogPrintTemplatePlaceOfUsage.WidokKasaPanel} },
            { "Wydruk dokumentu", new CatalogPrintTemplatePlaceOfUsage[]{CatalogPrintTemplatePlaceOfUsage.WidokKoszyk} },
            { "Wydruk katalog bez tab", new CatalogPrintTemplatePlaceOfUsage[] {CatalogPrintTemplatePlaceOfUsage.WidokKasaPanel, CatalogPrintTemplatePlaceOfUsage.WidokListProdukt } },
            { "Wydruk katalog stan bez tab", new CatalogPrintTemplatePlaceOfUsage[] {CatalogPrintTemplatePlaceOfUsage.WidokKasaPanel, CatalogPrintTemplatePlaceOfUsage.WidokListProdukt } },
            { "Wydruk katalog stan tab", new CatalogPrintTemplatePlaceOfUsage[] {CatalogPrintTemplatePlaceOfUsage.WidokKasaPanel, CatalogPrintTemplatePlaceOfUsage.WidokListProdukt } },
            { "Wydruk katalog tab", new CatalogPrintTemplatePlaceOfUsage[] {CatalogPrintTemplatePlaceOfUsage.WidokKasaPanel, CatalogPrintTemplatePlaceOfUsage.WidokListProdukt} }
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            // The move runs first, so the snapshot taken by CreateDefaultTemplates already holds
            // the moved file ids.
            MoveExistingTemplateFiles();
            CreateDefaultTemplates();
        }

        private void MoveExistingTemplateFiles()
        {
            // Only templates with a file id are processed; ToArray takes the whole list before any
            // template is updated.
            foreach (var catalog in _catalogPrintTemplateProvider.GetAll().Where(x => x.TemplateFileId.HasValue).ToArray())
            {
                FileDto file = _fileProvider.GetSingle(catalog.TemplateFileId.Value);

                // Templates whose file record is missing or whose file is not on disk keep their
                // file id.
                if (file != null && _fileProvider.DoesFileExistsOnDisk(file))
                {
                    // The type is set before the move, so the moved file is recorded as MRT.
                    file.FileType = RodzajPliku.Mrt;
                    int moveFileId = _fileProvider.MoveFile(file, CatalogPrintTemplateFilesDirectory);

                    catalog.TemplateFileId = moveFileId;

                    // Saved with the admin object from _clientManager.SztucznyAdministrator and
                    // the first site id, which are fetched again for each template.
                    var admin = _clientManager.SztucznyAdministrator();
                    int siteId = _siteProvider.GetFirstSiteId();
                    _catalogPrintTemplateProvider.Update(catalog, admin, siteId);
                }
            }
        }

        /// <summary>
        /// Both target folders are created first, so the existence checks in
        /// UploadFileAndReturnFileId work on folders that exist.
        /// </summary>
        private void CreateDefaultTemplates()
        {
            if (!Directory.Exists(DefaultCatalogPrintTemplateFilesDirectory))
            {
                Directory.CreateDirectory(DefaultCatalogPrintTemplateFilesDirectory);
            }

            if (!Directory.Exists(ImageFilesDirectory))
            {
                Directory.CreateDirectory(ImageFilesDirectory);
            }

            string evrotecImageFileName = "solexb2b.png";
            // The one image is uploaded once and shared as Image0Id by every default template.
            int imageFileId = UploadFileAndReturnFileId(evrotecImageFileName, AdminBetaFileExplorerRootDirectoryType.Image, ImageFilesDirectory);
            // Taken once before the loop, so templates created in this loop are not in the
            // snapshot.
            CatalogPrintTemplateDto[] exsitingCatalogs = _catalogPrintTemplateProvider.GetAll();
            foreach (var template in Templates)
            {
                string fileName = template.Key + ".mrt";
                int templateFileId = UploadFileAndReturnFileId(fileName, AdminBetaFileExplorerRootDirectoryType.CatalogPrintTemplate, DefaultCatalogPrintTemplateFilesDirectory);
                AddCatalogPrintTemplate(template.Key, template.Value, imageFileId, templateFileId, exsitingCatalogs);
            }
        }
        private void AddCatalogPrintTemplate(string name, CatalogPrintTemplatePlaceOfUsage[] placesOfUsage, int imageFileId, int templateFileId, CatalogPrintTemplateDto[] exsitingCatalogs)
        {
            // Skips only an exact match on both name and file id; a template with the same name
            // but another file id does not stop a new one from being created.
            if (exsitingCatalogs.Any(x => x.Name == name && x.TemplateFileId == templateFileId))
                return;

            // New templates start active, allow only the MRT format and carry placeholder texts.
            CatalogPrintTemplateDto catalog = new CatalogPrintTemplateDto
            {
                Name = name,
                TemplateFileId = templateFileId,
                Active = true,
                UsagePlaces = placesOfUsage,
                AllowedPrintFormats = new KatalogFormatZapisu[] { KatalogFormatZapisu.MRT },
                Image0Id = imageFileId,
                Text1 = "Przykładowy tekst 1",
                Text2 = "Przykładowy tekst 2",
                Text3 = "Przykładowy tekst 3",
                Text4 = "Przykładowy tekst 4",
                Text5 = "Przykładowy tekst 5"
            };

            _catalogPrintTemplateProvider.Create(catalog);
        }

        /// <summary>
        /// Returns the id of the file in the DefaultTemplates subfolder of the given root,
        /// uploading it first when the target folder lacks it.
        /// </summary>
        private int UploadFileAndReturnFileId(string fileName, AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string baseDirectory)
        {
            string fileInDefaultPath = Path.Combine(DefaultCatalogPrintTemplatesPath, fileName);

            // A missing bundled file stops the whole script with the expected path in the
            // exception.
            if (!File.Exists(fileInDefaultPath))
            {
                throw new FileNotFoundException("Plik nie istnieje", fileInDefaultPath);
            }

            // Checks the absolute target folder passed in, so a file already there is not uploaded
            // again.
            if (!File.Exists(Path.Combine(baseDirectory, fileName)))
            {
                Stream stream = File.OpenRead(fileInDefaultPath);
                _adminBetaFileExplorerProvider.UploadFile(rootDirectoryType, SubDirectory, fileName, stream);
            }

            // Runs whether or not an upload happened, so an existing file yields its id too.
            return _adminBetaFileExplorerProvider.PickFile(rootDirectoryType, SubDirectory, fileName);
        }
    }
}
