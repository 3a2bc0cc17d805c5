/*
 * Builds the filter and row classes for the custom user notification admin table. The filter types
 * its cycle, type, response type and access level fields as nullable enums, with choice lists
 * drawn from those enums. The rows hold the same four fields as strings, so each row carries text
 * while filtering works on enum values. The content column starts hidden.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Enums.Notification;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Notification
{
	[FriendlyName("Komunikaty")]
	public class AdminBetaCustomUserNotificationTableFilter : AdminBetaObjectTableFilter
	{
		/// <summary>
		/// A nullable long lets the ID filter stay empty, which is distinct from ID 0, and matches
		/// the row's long Id.
		/// </summary>
		[FriendlyName("ID")]
		[WymuszonyTypEdytora(TypEdytora.Liczba)]
		public long? Id { get; set; }

		[FriendlyName("Tytuł")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Name { get; set; }

		[FriendlyName("Treść")]
		[WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
		public string Content { get; set; }

		/// <summary>
		/// Each activity date filter is a date range held as a single string, so the from and to
		/// dates are filtered separately.
		/// </summary>
		[FriendlyName("Aktywny od")]
		[WymuszonyTypEdytora(TypEdytora.DateRange)]
		public string ActiveFrom { get; set; }

		[FriendlyName("Aktywny do")]
		[WymuszonyTypEdytora(TypEdytora.DateRange)]
		public string ActiveTo { get; set; }

		[FriendlyName("Cykl komunikatu")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[SlownikZEnuma(typeof(CustomUserNotificationShowCycle))]
		public CustomUserNotificationShowCycle? ShowCycle { get; set; }

		[FriendlyName("Typ komunikatu")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[SlownikZEnuma(typeof(CustomUserNotificationType))]
		public CustomUserNotificationType? Type { get; set; }
		
		[FriendlyName("Rodzaj odpowiedzi")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[SlownikZEnuma(typeof(CustomUserNotificationResponseType))]
		public CustomUserNotificationResponseType? ResponseType { get; set; }
		
		/// <summary>
		/// The choice list comes from the AccesLevel enum, and the row's AccessLevel column shows
		/// the chosen value as a string.
		/// </summary>
		[FriendlyName("Poziom dostępności")]
		[WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
		[SlownikZEnuma(typeof(AccesLevel))]
		public AccesLevel? AccessLevel { get; set; }
	}
	
	[FriendlyName("Komunikaty")]
	public class AdminBetaCustomUserNotificationTableModel : AdminBetaObjectTableModelWithActions
	{
		[FriendlyName("ID")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.Id))]
		public long Id { get; set; }
		
		[FriendlyName("Tytuł")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
			InlineEditPropertyName = nameof(Name),
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.Name))]
		public string Name { get; set; }
		
		/// <summary>
		/// IsVisibleByDefault is false, so this column starts hidden even though it can be ordered
		/// and filtered.
		/// </summary>
		[FriendlyName("Treść")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true,
			IsVisibleByDefault = false,
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.Content))]
		public string Content { get; set; }

		/// <summary>
		/// The title and both activity dates use nameof for inline editing, which yields Name,
		/// ActiveFrom and ActiveTo.
		/// </summary>
		[FriendlyName("Aktywny od")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true,
			InlineEditPropertyName = nameof(ActiveFrom),
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.ActiveFrom))]
		public string ActiveFrom { get; set; }

		[FriendlyName("Aktywny do")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, InlineEditPropertyName = nameof(ActiveTo))]
		public string ActiveTo { get; set; }

		/// <summary>
		/// The value is a string here, while the filter field it links to is the nullable
		/// CustomUserNotificationShowCycle enum; the type and response type columns below follow
		/// the same pattern.
		/// </summary>
		[FriendlyName("Cykl komunikatu")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.ShowCycle))]
		public string ShowCycle { get; set; }
		
		[FriendlyName("Typ komunikatu")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.Type))]
		public string Type { get; set; }
		
		[FriendlyName("Rodzaj odpowiedzi")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.ResponseType))]
		public string ResponseType { get; set; }
		
		[FriendlyName("Poziom dostępności")]
		[AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, 
			FilterPropertyName = nameof(AdminBetaCustomUserNotificationTableFilter.AccessLevel))]
		public string AccessLevel { get; set; }
	}
}
