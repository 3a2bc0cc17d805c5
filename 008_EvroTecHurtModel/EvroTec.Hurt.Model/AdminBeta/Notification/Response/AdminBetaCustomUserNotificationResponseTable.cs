/*
 * Describes the admin table of client responses to a notification. The filter works by response
 * date range, client and response text, and each of the row's three labelled columns links back to
 * one of these filter fields by nameof. The row class derives from AdminBetaObjectTableModel
 * rather than the WithActions variant.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Notification.Response
{
	[FriendlyName("Odpowiedzi na komunikat")]
	public class AdminBetaCustomUserNotificationResponseTableFilter  : AdminBetaObjectTableFilter
	{
		[FriendlyName("Data odpowiedzi")]
		[WymuszonyTypEdytora(TypEdytora.DateRange)]
		public string DateRange { get; set; }
		
		[FriendlyName("Klient")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[PobieranieSlownikaApi("/api3/client/dictionary")]
		public long? ClientId { get; set; }
		
		[FriendlyName("Odpowiedź")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Response { get; set; }
	}
	
	[FriendlyName("Odpowiedzi na komunikat")]
	public class AdminBetaCustomUserNotificationResponseTableModel : AdminBetaObjectTableModel
	{
		/// <summary>
		/// Id is typed object and has no column attribute, so this class does not fix its value
		/// type.
		/// </summary>
		public object Id { get; set; }
		
		/// <summary>
		/// A numeric client key kept beside the Client text column, of the same long type as the
		/// filter's ClientId.
		/// </summary>
		public long ClientId { get; set; }
		
		[FriendlyName("Data odpowiedzi")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaCustomUserNotificationResponseTableFilter.DateRange))]
		public string Date  { get; set; }
		
		/// <summary>
		/// The row shows the client as text, while filtering on this column goes through the
		/// numeric ClientId chosen from the client dictionary.
		/// </summary>
		[FriendlyName("Klient")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaCustomUserNotificationResponseTableFilter.ClientId))]
		public string Client  { get; set; }
		
		[FriendlyName("Odpowiedź")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaCustomUserNotificationResponseTableFilter.Response))]
		public string Response  { get; set; }
	}
}
