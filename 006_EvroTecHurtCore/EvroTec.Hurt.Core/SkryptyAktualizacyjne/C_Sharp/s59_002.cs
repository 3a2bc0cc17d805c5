/*
 * Sets up catalog print templates on disk and in the template store. MoveExistingTemplateFiles
 * moves the file of each existing template into the catalog template directory unless it is
 * missing or already there, marks it SzablonMRT, and saves the template with the new file Id,
 * acting as the artificial administrator on the first site. CreateDefaultTemplates then makes sure
 * the target directories exist, uploads one logo and seven .mrt files from the shipped
 * configuration folder, and creates a template record for each, unless a record with the same name
 * and file Id is already stored. Dependencies come from the resolver when the object is built.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.CatalogPrintTemplate;
using EvroTec.Hurt.Core.Contracts.Providers.Site;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Web.AdminBeta.FileExplorer;
using EvroTec.Hurt.UnityDependencyResolver;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_002 : ISkryptAktualizujacy
    {
        private readonly IFileProvider _fileProvider = Resolver.Resolve<IFileProvider>();
        private readonly ICatalogPrintTemplateProvider _catalogPrintTemplateProvider = Resolver.Resolve<ICatalogPrintTemplateProvider>();
        private readonly IAdminBetaFileExplorerProvider _adminBetaFileExplorerProvider = Resolver.Resolve<IAdminBetaFileExplorerProvider>();
        private readonly IClientManager _clientManager = Resolver.Resolve<IClientManager>();
        private readonly ISiteProvider _siteProvider = Resolver.Resolve<ISiteProvider>();

        /// <summary>
        /// Source folder for the shipped default logo and .mrt files; every upload reads from here.
        /// </summary>
        private readonly string DefaultCatalogPrintTemplatesPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DomyslnaKonfiguracja\\CatalogPrintTemplates");
        private readonly string ImageFilesDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zasoby\\Obrazki\\DefaultTemplates");
        private readonly string DefaultCatalogPrintTemplateFilesDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "zasoby\\CatalogPrintTemplate\\DefaultTemplates");
        /// <summary>
        /// Relative target passed to MoveFile for existing template files.
        /// </summary>
        private readonly string CatalogPrintTemplateFilesDirectory = @"\zasoby\CatalogPrintTemplate\";
        private readonly string SubDirectory = "DefaultTemplates";
        /// <summary>
        /// Each key is both the template name and the base of its file name, so "Wydruk dokumentu"
        /// loads "Wydruk dokumentu.mrt". The array lists the places where that template may be
        /// used.
        /// </summary>
        private readonly Dictionary<string, CatalogPrintTemplatePlaceOfUsage[]> Templates = new Dictionary<string, CatalogPrintTemplatePlaceOfUsage[]>
        {
            { "Wydruk cen ofertowania bez tab", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintOffer } },
            { "Wydruk cen ofertowania tab", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintOffer } },
            { "Wydruk dokumentu", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintDocument } },
            { "Wydruk katalog bez tab", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintOffer, CatalogPrintTemplatePlaceOfUsage.ForPrintCatalog } },
            { "Wydruk katalog stan bez tab", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintOffer, CatalogPrintTemplatePlaceOfUsage.ForPrintCatalog } },
            { "Wydruk katalog stan tab", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintOffer, CatalogPrintTemplatePlaceOfUsage.ForPrintCatalog } },
            { "Wydruk katalog tab", new []{ CatalogPrintTemplatePlaceOfUsage.ForPrintOffer, CatalogPrintTemplatePlaceOfUsage.ForPrintCatalog } },
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            // CreateDefaultTemplates reads the template list again itself, so it sees the file Ids
            // updated in the first step.
            MoveExistingTemplateFiles();
            CreateDefaultTemplates();
        }

        private void MoveExistingTemplateFiles()
        {
            CatalogPrintTemplateDto[] templatesWithTemplates = _catalogPrintTemplateProvider.GetAll().Where(x => x.TemplateFileId.HasValue).ToArray();

            foreach (CatalogPrintTemplateDto templateWithTemplate in templatesWithTemplates)
            {
                FileDto templateFile = _fileProvider.GetSingle(templateWithTemplate.TemplateFileId.Value);
                // Files already under zasoby/CatalogPrintTemplate are skipped, which is what stops
                // a second run from moving them again.
                if (templateFile == null || !_fileProvider.DoesFileExistsOnDisk(templateFile) || templateFile.Path.Contains("zasoby/CatalogPrintTemplate"))
                    continue;

                templateFile.FileType = RodzajPliku.SzablonMRT;
                // MoveFile returns a file Id, and the template is pointed at it on the next line.
                int templateFileId = _fileProvider.MoveFile(templateFile, CatalogPrintTemplateFilesDirectory);

                templateWithTemplate.TemplateFileId = templateFileId;
                // The administrator client and first site Id are fetched on each pass and supplied
                // to Update for every saved template.
                var currentClient = _clientManager.SztucznyAdministrator().GetClientLightDto();
                int currentSiteId = _siteProvider.GetFirstSiteId();

                _catalogPrintTemplateProvider.Update(templateWithTemplate, currentClient, currentSiteId);
            }
        }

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

            string logoFileName = "solexb2b.png";
            // The logo is uploaded once, and its file Id becomes Image0Id on every default
            // template.
            int logoFileId = UploadFileAndReturnFileId(logoFileName, AdminBetaFileExplorerRootDirectoryType.ObrazkiWeb, ImageFilesDirectory);
            // The existing templates are read once before the loop; records created in the loop
            // are not added to this array, and dictionary keys cannot repeat.
            CatalogPrintTemplateDto[] catalogPrintTemplates = _catalogPrintTemplateProvider.GetAll();

            foreach (KeyValuePair<string, CatalogPrintTemplatePlaceOfUsage[]> template in Templates)
            {
                string templateFileName = template.Key + ".mrt";
                int templateId = UploadFileAndReturnFileId(templateFileName, AdminBetaFileExplorerRootDirectoryType.SzablonyWydrukow, DefaultCatalogPrintTemplateFilesDirectory);
                AddCatalogPrintTemplate(template.Key, template.Value, logoFileId, templateId, catalogPrintTemplates);
            }
        }

        private void AddCatalogPrintTemplate(string name, CatalogPrintTemplatePlaceOfUsage[] placesOfUsage, int imageFileId, int templateFileId, CatalogPrintTemplateDto[] exsitingCatalogs)
        {
            // A match needs both the name and the file Id, so a template named "Wydruk dokumentu"
            // that points to a different file still gets a new record beside it.
            if (exsitingCatalogs.Any(x => x.Name == name && x.TemplateFileId == templateFileId))
            {
                return;
            }

            var catalogPrintTemplate = new CatalogPrintTemplateDto
            {
                Name = name,
                TemplateFileId = templateFileId,
                Active = true,
                UsagePlaces = placesOfUsage,
                AllowedPrintFormats = new[] { KatalogFormatZapisu.Pdf },
                Image0Id = imageFileId,
                Text1 = "Przykładowy tekst 1",
                Text2 = "Przykładowy tekst 2",
                Text3 = "Przykładowy tekst 3",
                Text4 = "Przykładowy tekst 4",
                Text5 = "Przykładowy tekst 5"
            };

            _catalogPrintTemplateProvider.Create(catalogPrintTemplate);
        }

        private int UploadFileAndReturnFileId(string fileName, AdminBetaFileExplorerRootDirectoryType rootDirectoryType, string baseDirectory)
        {
            // The source file always comes from DefaultCatalogPrintTemplatesPath; baseDirectory is
            // only used to check whether an upload is needed.
            string filePath = Path.Combine(DefaultCatalogPrintTemplatesPath, fileName);

            if (!File.Exists(filePath))
            {
                // A missing shipped file stops the script with this exception, and records created
                // earlier in the loop stay.
                throw new FileNotFoundException("Plik nie istnieje", filePath);
            }
            string logoFilePath = Path.Combine(baseDirectory, fileName);

            // If the file is already in the target directory, the upload is skipped and only its
            // Id is looked up.
            if (!File.Exists(logoFilePath))
            {
                Stream imageStream = File.OpenRead(filePath);
                _adminBetaFileExplorerProvider.UploadFile(rootDirectoryType, SubDirectory, fileName, imageStream);
            }
            // PickFile returns the file Id whether the file was uploaded just now or was already
            // present.
            return _adminBetaFileExplorerProvider.PickFile(rootDirectoryType, SubDirectory, fileName);
        }
    }
}
