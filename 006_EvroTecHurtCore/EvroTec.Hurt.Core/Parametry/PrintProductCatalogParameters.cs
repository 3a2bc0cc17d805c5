using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Contracts.DTOs.Document.DocumentPrint;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Parametry
{
    /// <summary>
    /// Constructor copies arguments as given, with no null checks. Setters stay public, so any
    /// value can be replaced after construction.
    /// </summary>
    public class PrintProductCatalogParameters
    {
        public PrintProductCatalogParameters(CatalogPrintTemplateDto template, List<IProduktKlienta> productList,
            IKoszykiBLL cart, string descriptionEnteredByClient, KatalogFormatZapisu format,
            DocumentPrintModel documentPrintModel, Model.Interfaces.IKlient currentClient, Model.Interfaces.IKlient supervisor, LanguageDto language)
        {
            // Every property is set here. Adding a property means adding a constructor parameter,
            // or it stays at its default.
            Template = template;
            ProductList = productList;
            Cart = cart;
            DescriptionEnteredByClient = descriptionEnteredByClient;
            Format = format;
            DocumentPrintModel = documentPrintModel;
            CurrentClient = currentClient;
            Supervisor = supervisor;
            Language = language;
        }

        /// <summary>
        /// Szablon pliku do wydruku.
        /// </summary>
        public CatalogPrintTemplateDto Template { get; set; }

        /// <summary>
        /// Lista wybranych produktów do drukowania.
        /// </summary>
        public List<IProduktKlienta> ProductList { get; set; }

        /// <summary>
        /// Koszyk z produktami, z którego wydruk jest generowany.
        /// </summary>
        public IKoszykiBLL Cart { get; set; }

        /// <summary>
        /// Opis wpisany przez klienta, który ma być umieszczony na wydruku.
        /// </summary>
        public string DescriptionEnteredByClient { get; set; }

        /// <summary>
        /// Format zapisu docelowego pliku.
        /// </summary>
        public KatalogFormatZapisu Format { get; set; }

        /// <summary>
        /// <para> Model szablonu długumentu w niestandardowym formacie: <see cref="DocumentPrintModel"/>.</para>
        /// <para>Umożliwia wygodne dodanie zmiennych niestandardowych. Zmienne w szablonie zapisywane są w wzorcu {PRINTTEMPLATE[X]}, gdzie X to pole w modelu.</para>
        /// </summary>
        public DocumentPrintModel DocumentPrintModel { get; set; }
        /// <summary>
        /// Current logged user
        /// </summary>
        public Model.Interfaces.IKlient CurrentClient { get; set; }
        /// <summary>
        /// Supervisor.
        /// </summary>
        public Model.Interfaces.IKlient Supervisor { get; set; }
        /// <summary>
        /// Current language.
        /// </summary>
        public LanguageDto Language { get;  set; }
    }
}
