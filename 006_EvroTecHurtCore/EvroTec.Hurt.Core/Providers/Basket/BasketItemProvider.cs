/*
 * Deletes basket positions (KoszykPozycje rows) by Id through the shared data-access layer.
 * DeleteBasketItems is the only member with a body. Every other member of the basket-item
 * interface is implemented explicitly and throws NotSupportedException, so those members can be
 * reached only through an IBasketItemProvider reference and always fail at run time.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Providers.Basket;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Providers.Basket
{
    /// <summary>
    /// Pozycje koszyków dla API (tabela KoszykPozycje).
    /// </summary>
    public class BasketItemProvider : IBasketItemProvider
    {
        /// <summary>
        /// Data-access object injected at construction and used only by DeleteBasketItems.
        /// </summary>
        private readonly IDaneDostep daneDostep;

        /// <summary>
        /// The constructor does not check the argument for null, so a null dependency shows up only
        /// when DeleteBasketItems dereferences it.
        /// </summary>
        public BasketItemProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public void DeleteBasketItems(List<long> itemsToRemove)
        {
            // The generic delete gets KoszykPozycje as the entity type and long as the key type,
            // so the list must hold position Ids, not basket Ids.
            daneDostep.Usun<KoszykPozycje, long>(itemsToRemove);
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Each explicit member below throws whatever its arguments are, so a caller gets an
        /// exception and never an empty list or false.
        /// </summary>
        List<BasketItemDto> IBasketItemProvider.GetBasketItems(KoszykBll basket, ClientDto requestingClient, ClientDto basketClient) => throw new NotSupportedException();
        bool IBasketItemProvider.AreIndividualizationsEqual(BasketItemDto firstItem, BasketItemDto secoundItem) => throw new NotSupportedException();

        PelneParametryIlosciProduktu IBasketItemProvider.GeneratePelneParametryIlosciProduktu(IKoszykiBLL basket, IProduktKlienta clientProduct, bool reverseUnitOrder, TypPozycjiKoszyka positionType,
            bool? textInputMode, bool showUnits) => throw new NotSupportedException();

        void IBasketItemProvider.SetPrices(BasketItemDto basketItem, IProduktKlienta clientProduct) => throw new NotSupportedException();

        BasketItemDto IBasketItemProvider.GenerateDeliveryBasketItem(IKoszykiBLL koszyk, ClientDto basketClient, ClientDto zadajacy, Dictionary<long, UnitDto> jednostkiWidoczneDlaKlienta,
            decimal cena) => throw new NotSupportedException();

        void IBasketItemProvider.UpdateOfferForCartItem(long basketId, long positionId, decimal priceMarkup, decimal priceForClient) => throw new NotSupportedException();
        void IBasketItemProvider.UpdateBasketItemDescription(long basketId, long positionId, string description) => throw new NotSupportedException();
        List<BasketItemDto> IBasketItemProvider.AddBasketPosition(List<BasketItemDto> items) => throw new NotSupportedException();
        void IBasketItemProvider.UpdateBasketItemsQuantity(List<BasketItemDto> changedPositions) => throw new NotSupportedException();
        BasketItemDto IBasketItemProvider.AddBasketItemToBasket(KoszykBll basket, BasketItemDto parametryDoAktualizacji) => throw new NotSupportedException();
        List<BasketItemDto> IBasketItemProvider.UpdateBasketItems(List<BasketItemDto> possitionToUpdate) => throw new NotSupportedException();
        void IBasketItemProvider.UpdateForcedNetPriceBySalesRep(List<BasketItemDto> itemsToUpdate) => throw new NotSupportedException();

        /// <summary>
        /// The ref message dictionary is never read or assigned, because the method throws before
        /// doing any work.
        /// </summary>
        BasketItemDto IBasketItemProvider.AddBasketItemBaseOnProduct(IEvrotecHelper evrotecHelper, Dictionary<long, BasketItemDto> pozycjeKoszyka,
            (ProduktKlienta Matching, decimal Quantity) pasujaceProduktyDoWczytania, bool czyJestWlaczonyModulPrzekroczoneStany,
            ref Dictionary<KomunikatRodzaj, List<Model.Web.Komunikat>> komunikaty) => throw new NotSupportedException();

        bool IBasketItemProvider.CzyJestPrzekroczonyStan(KoszykBll koszyk, BasketItemDto pozycja, ClientDto zadajacy, bool czyWlaczonyModulPrzekroczoneStany) => throw new NotSupportedException();
        void IBasketItemProvider.PrepareParametryIlosciProduktu(BasketItemDto basketItemDto, IProduktKlienta clientProduct) => throw new NotSupportedException();
        void IBasketItemProvider.AssignFieldsToBasketItem(BasketItemDto basketItem, IProduktKlienta produktKlienta) => throw new NotSupportedException();

        #endregion
    }
}
