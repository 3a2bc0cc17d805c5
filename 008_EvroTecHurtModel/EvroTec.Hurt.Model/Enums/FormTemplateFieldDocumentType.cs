/*
 * Document kinds for a form template field: invoice, client order or client offer (1 to 3).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum FormTemplateFieldDocumentType
	{
		[FriendlyName("Faktura")]
		Invoice = 1,
		[FriendlyName("Zamówienia klienta")]
		Order = 2,
		[FriendlyName("Oferty klienta")]
		Offer = 3
	}
}
