/*
 * Groups that settings are sorted into, per their labels: general, email box, newsletter email
 * box, notifications, addresses, ERP system, online payments, documents, products, platform owner
 * info, clients, prices and discounts, images, cart, advanced, integrations and custom
 * integrations. Values run from 0 to 16 with no gaps.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
	public enum SettingGroup
	{
		[FriendlyName("Ogólne")]
		General = 0,
		[FriendlyName("Skrzynka e-mail")]
		EmailConfig = 1,
		[FriendlyName("Skrzynka e-mail - newsletter")]
		NewsletterEmailConfig = 2,
		[FriendlyName("Powiadomienia")]
		Notifications = 3,
		[FriendlyName("Adresy")]
		Addresses = 4,
		[FriendlyName("System ERP")]
		ERP = 5,
		[FriendlyName("Płatności online")]
		OnlinePayments = 6,
		[FriendlyName("Dokumenty")]
		Documents = 7,
		[FriendlyName("Produkty")]
		Products = 8,
		[FriendlyName("Informacje o właścicielu platformy")]
		B2BOwner = 9,
		[FriendlyName("Klienci")]
		Clients = 10,
		[FriendlyName("Ceny i rabaty")]
		PricesDiscounts = 11,
		[FriendlyName("Zdjęcia i obrazy")]
		Images = 12,
		[FriendlyName("Koszyk")]
		Cart = 13,
		[FriendlyName("Zaawansowane")]
		Advanced = 14,
		[FriendlyName("Integracje")]
		Integrations = 15,
		[FriendlyName("Integracje niestandardowe")]
		CustomIntegrations = 16
	}
}
