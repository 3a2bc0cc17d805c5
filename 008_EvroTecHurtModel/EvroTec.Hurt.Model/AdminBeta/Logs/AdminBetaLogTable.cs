/*
 * Defines the filter and row shapes for the log admin table. Rows carry a last occurrence date and
 * an occurrence count rather than a single timestamp. The filter narrows rows by date range, user,
 * module, message text, error text and whether the entry came from the synchronizer.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AdminBeta.Logs
{
	[FriendlyName("Logi")]
	public class AdminBetaLogTableFilter : Web.AdminBeta.ObjectTable.AdminBetaObjectTableFilter
	{
		/// <summary>
		/// The date range arrives as one string rather than two dates, and the row's
		/// LastOccurrenceDate column points here for filtering.
		/// </summary>
		[FriendlyName("Data")]
		[WymuszonyTypEdytora(TypEdytora.DateRange)]
		public string Date { get; set; }
		
		[FriendlyName("Użytkownik")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[PobieranieSlownikaApi("/api3/client/dictionary")]
		public long? ClientId { get; set; }
		
		[FriendlyName("Moduł")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string SystemModule { get; set; }
		
		[FriendlyName("Wiadomość")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Description { get; set; }
		
		[FriendlyName("Błąd")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string ExceptionMessage { get; set; }

		[FriendlyName("Synchronizator")]
		[WymuszonyTypEdytora(TypEdytora.PoleBool)]
		public bool? IsSyncLog { get; set; }
	}
	
	[FriendlyName("Logi")]
	public class AdminBetaLogTableModel : Web.AdminBeta.ObjectTable.AdminBetaObjectTableModelWithActions
	{
		/// <summary>
		/// Id is a string and has no label or column attribute, unlike the columns below it.
		/// </summary>
		public string Id { get; set; }
		
		[FriendlyName("Data ostatniego wystąpienia")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaLogTableFilter.Date))]
		public string LastOccurrenceDate { get; set; }
		
		[FriendlyName("Ilość wystąpień")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = nameof(AdminBetaLogTableFilter.ClientId))]
		public int OccurrenceCount { get; set; }
		
		[FriendlyName("Moduł")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = nameof(AdminBetaLogTableFilter.SystemModule))]
		public string SystemModule { get; set; }

		[FriendlyName("Wiadomość")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaLogTableFilter.Description))]
		public string Description { get; set; }	
		
		[FriendlyName("Błąd")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = nameof(AdminBetaLogTableFilter.ExceptionMessage))]
		public string ExceptionMessage { get; set; }

		/// <summary>
		/// The filter side is a nullable bool, so it can be left unset. Each row holds a plain
		/// bool, which is displayed through the Bool cell display editor.
		/// </summary>
		[FriendlyName("Synchronizator")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, 
			FilterPropertyName = nameof(AdminBetaLogTableFilter.IsSyncLog),
			CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
		public bool IsSyncLog { get; set; }
		
		/// <summary>
		/// LogLevel uses the SDK enum and carries no column attribute in this class.
		/// </summary>
		public LogLevel LogLevel { get; set; }
	}
}
