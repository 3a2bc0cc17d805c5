/*
 * Describes the newsletter campaign admin table through a filter class and a row class. Filter
 * fields are linked to row columns by nameof. The status column uses a dedicated cell display
 * editor for campaign states. None of the columns names an inline edit property.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Newsletter;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Newsletter
{
	[FriendlyName("Kampania newsletterów")]
	public class AdminBetaNewsletterCampaignTableFilter : AdminBetaObjectTableFilter
	{
		[FriendlyName("ID")]
		[WymuszonyTypEdytora(TypEdytora.Liczba)]
		public int? Id { set; get; }
		
		[FriendlyName("Nazwa")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Name { get; set; }
		
		/// <summary>
		/// The filter takes an array, so several states can be picked at once, while each row holds
		/// a single State.
		/// </summary>
		[FriendlyName("Status")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[SlownikZEnuma(typeof(NewsletterCampaignState))]
		public NewsletterCampaignState[] State { get; set; }
		
		[FriendlyName("Język")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[PobieranieSlownikaApi("/api3/adminBeta/language/dictionary")]
		public int? LanguageId { set; get; }
		
		/// <summary>
		/// The send start date range arrives as one string, and the row's StartDate column points
		/// to it for filtering.
		/// </summary>
		[FriendlyName("Data rozpoczęcia wysyłki")]
		[WymuszonyTypEdytora(TypEdytora.DateRange)]
		public string StartDateRange { set; get; }
	}
	
    [FriendlyName("Kampania newsletterów")]
    public class AdminBetaNewsletterCampaignTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaNewsletterCampaignTableFilter.Id))]
        public int Id { get; set; }
        
        [FriendlyName("Nazwa")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
            FilterPropertyName = nameof(AdminBetaNewsletterCampaignTableFilter.Name))]
        public string Name { get; set; }

        [FriendlyName("Status")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaNewsletterCampaignTableFilter.State), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.NewsletterCampaignState)]
        public NewsletterCampaignState State { get; set; }
        
        /// <summary>
        /// The row shows the language name as text, but the filter it points to holds the numeric
        /// language ID picked from the API list.
        /// </summary>
        [FriendlyName("Język")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaNewsletterCampaignTableFilter.LanguageId))]
        public string LanguageName { get; set; }

        [FriendlyName("Data rozpoczęcia wysyłki")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaNewsletterCampaignTableFilter.StartDateRange))]
        public string StartDate { get; set; }

        /// <summary>
        /// The six flags from here down carry no labels or column attributes, unlike the columns
        /// above.
        /// </summary>
        public bool ConfirmToSend { get; set; }

        public bool CancelSend { get; set; }

        public bool Remove { get; set; }

        public bool Preview { get; set; }

        public bool MailPreview { get; set; }

        public bool Edit { get; set; }
    }
}
