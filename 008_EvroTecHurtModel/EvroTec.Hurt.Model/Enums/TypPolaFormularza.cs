/*
 * Form field types valued 0 to 15, with labels for single-line and multiline text, a yes/no
 * checkbox, a number, an own choice list, a date, shown text, document choice, product choice,
 * email, phone number, a purchased product under warranty and an address choice.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;

namespace EvroTec.Hurt.Model.Enums
{
	public enum TypPolaFormularza
	{
		[FriendlyName("Pole tekstowe")]
		PoleTekstowe = 0,
		/// <summary>
		/// Alias of PoleTekstowe, so both are 0.
		/// </summary>
		TextInput = PoleTekstowe,

		[FriendlyName("Pole tekstowe wieloliniowe")]
		PoleTekstoweMultiline = 1,

		[FriendlyName("Pole do zaznaczenia tak / nie")]
		Checkboxy = 2,
		/// <summary>
		/// Unlike its neighbours, Pliki has no FriendlyName label.
		/// </summary>
		Pliki = 3,

		[FriendlyName("Pole liczbowe")]
		Liczba = 4,

		[FriendlyName("Pole z własną listą wyboru")]
		ListaWyboru = 5,

		[FriendlyName("Pole datowe")]
		Data = 6,

		/// <summary>
		/// Keeps value 7 but is marked Obsolete in favour of WyborProduktow (11), so any code that
		/// references it is flagged.
		/// </summary>
		[Obsolete("Zastąpiony WyborProduktow")]
		[FriendlyName("Wszystkie produkty multiwybór")]
		WszystkieProduktyMultiwybor = 7,

		[FriendlyName("Pole z wyborem produkt(u/ów) z dokument(u/ów)")]
		ProduktyFaktury = 8,

		[FriendlyName("Pokaż tekst")]
		Opis = 9,

		[FriendlyName("Pole z dokument(em/ami) do wyboru")]
		DokumentWybor = 10,

		[FriendlyName("Pole z produkt(em/ami) do wyboru")]
		WyborProduktow = 11,

		[FriendlyName("Pole adres e-mail")]
		Email = 12,

		[FriendlyName("Pole numer telefonu")]
		PhoneNumber = 13,

		[FriendlyName("Pole do wyboru kupionego produktu objętego gwarancją")]
		DocumentItemsUnderWarranty = 14,

		[FriendlyName("Pole z adresem do wyboru")]
		AddressSelectList = 15
	}
}
