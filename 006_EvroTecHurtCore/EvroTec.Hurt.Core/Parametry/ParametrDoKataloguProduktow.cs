using System.Collections.Generic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate;

namespace EvroTec.Hurt.Core.Parametry
{
    /// <summary>
    /// Klasa przechowuje parametry potrzebne do stworzenia wydruku produktów 
    /// </summary>
    public class ParametrDoKataloguProduktow
    {
        /// <summary>
        /// model szablonu wydruku.
        /// </summary>
        public CatalogPrintTemplateDto szablon { get; set; }
        /// <summary>
        /// Lista wybranych produktów do drukowania.
        /// </summary>
        public List<IProduktKlienta> ListaProduktow { get; set; }
        /// <summary>
        /// Opis wpisany przez klienta, który będzie drukowany na katalogu.
        /// </summary>
        public string OpisWpisanyPrzezKlienta { get; set; }
        /// <summary>
        /// Koszyk klienta z produktami do wydruku.
        /// </summary>
        public IKoszykiBLL Koszyk { get; set; }
        /// <summary>
        /// Obiekt szablonu dokumentu.
        /// </summary>
        public Model.Contracts.DTOs.Document.DocumentPrint.DocumentPrintModel DocumentPrintModel { get; set; }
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
        public LanguageDto Language { get; set; }
    }
}
