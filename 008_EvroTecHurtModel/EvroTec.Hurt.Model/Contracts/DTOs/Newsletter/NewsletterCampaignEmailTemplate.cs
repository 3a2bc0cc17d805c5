using System;
using System.Text.Json.Serialization;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Newsletter
{
    /// <summary>
    /// Klasa używana do odbioru modelu szablonu z interfejsu użytkownika
    /// </summary>
    public class NewsletterCampaignEmailTemplate
    {
        /// <summary>
        /// UniqueId szablonu
        /// </summary>
        [JsonIgnore]
        public Guid Id { get; set; }
        /// <summary>
        /// Nazwa szablonu
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Opis szablonu
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Zawartość szablonu w formacie Liquid
        /// </summary>
        public string LiquidTemplate { get; set; }
        /// <summary>
        /// Czy jest to szablon newslettera o produktach.
        /// </summary>
        public bool IsProductNewsletterTemplate { get; set; }
        /// <summary>
        /// Bezwzględny adres do pliku widoku
        /// </summary>
        [JsonIgnore]
        public string AbsolutePath { get; set; }
        /// <summary>
        /// Jeśli true, wyświetli liczniki bezpośrednio nad edytorem HTML Codemirror (odciąża interfejs użytkownika)
        /// </summary>
        [JsonIgnore]
        public bool IsCustom { get; set; }
        /// <summary>
        /// Data modyfikacji pliku szablonu
        /// </summary>
        [JsonIgnore]
        public DateTime ModifiedDate { get; set; }
    }
}
