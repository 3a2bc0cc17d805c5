/*
 * Catalog print template settings: the template file id, a copy count field, seven text slots and
 * six optional image ids. Arrays restrict the template by KatalogFormatZapisu values, RoleType
 * values, usage places and language ids. It shares the two visibility interfaces with blog posts
 * and user notifications, carrying both the visibility key and the loaded VisibilityDto.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.CatalogPrintTemplate;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Visibility;
using ServiceStack.DesignPatterns.Model;

namespace EvroTec.Hurt.Model.Contracts.DTOs.CatalogPrintTemplate
{
    public class CatalogPrintTemplateDto : IObiektWidocznyDlaOkreslonychKlientow, IObjectVisibleForClientsVisibilityId
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int? TemplateFileId { get; set; }
        public int CopyAccordingToQuantity { get; set; }
        public string Text1 { get; set; }
        public string Text2 { get; set; }
        public string Text3 { get; set; }
        public string Text4 { get; set; }
        public string Text5 { get; set; }
        public string Text6 { get; set; }
        public string Text7 { get; set; }
        public int? Image0Id { get; set; }
        public int? Image1Id { get; set; }
        public int? Image2Id { get; set; }
        public int? Image3Id { get; set; }
        public int? Image4Id { get; set; }
        public int? Image5Id { get; set; }
        /// <summary>
        /// The four arrays have no initialiser, so an instance that is never populated holds null
        /// in each; check before iterating.
        /// </summary>
        public KatalogFormatZapisu[] AllowedPrintFormats { get; set; }
        public RoleType[] AvailableFor { get; set; }
        public CatalogPrintTemplatePlaceOfUsage[] UsagePlaces { get; set; }
        public int[] LanguageIds { get; set; }
        public VisibilityDto Widocznosc { get; set; }
        public long? WidocznoscId { get; set; } 

    }
}
