/*
 * Contract for an action run after a product is added to a basket; it reads the item from
 * PozycjaDodawana and reports success from Wykonaj.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;

namespace EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.ZdarzeniaUruchamianiaAkcji
{
	public interface IAkcjaPoDodaniuProduktuDoKoszyka : IGrupaZadania
	{
		bool Wykonaj(IKoszykiBLL basket, ClientDto basketClient, ClientDto requestingClient);

		BasketItemDto PozycjaDodawana { get; set; }

	}
}
