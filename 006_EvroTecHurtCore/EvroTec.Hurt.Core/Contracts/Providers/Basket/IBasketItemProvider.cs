using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Basket
{
    /// <summary>
    /// Reads, builds and changes basket positions. Most write methods address a position by its
    /// basket id together with its position id.
    /// </summary>
    public interface IBasketItemProvider
    {
        /// <summary>
        /// zwraca liste pozycji jakie mamy w koszyku w podanej formie.
        /// </summary>
        List<BasketItemDto> GetBasketItems(KoszykBll basket, ClientDto requestingClient, ClientDto basketClient = null);

        /// <summary>
        /// Zwraca [prawda] jeżeli przekazane pozycje koszykowe mają taką same indywidualizacje lub nie mają indywidualizacji
        /// </summary>
        bool AreIndividualizationsEqual(BasketItemDto firstItem, BasketItemDto secoundItem);

        /// <summary>
        /// textInputMode is nullable and defaults to null, which is a separate case from false.
        /// showUnits defaults to true.
        /// </summary>
        PelneParametryIlosciProduktu GeneratePelneParametryIlosciProduktu(IKoszykiBLL basket, IProduktKlienta clientProduct, bool reverseUnitOrder, TypPozycjiKoszyka positionType,
                                                                                 bool? textInputMode = null, bool showUnits = true);

        /// <summary>
        /// Ustawienie cen pozycji koszykowej w oparciu o cene w polu domyslnym
        /// </summary>
        void SetPrices(BasketItemDto basketItem, IProduktKlienta clientProduct);

        
        /// <summary>
        /// Builds a delivery position at the given price. Units visible to the client are passed
        /// keyed by id. Both the basket client and the requesting client are required here.
        /// </summary>
        BasketItemDto GenerateDeliveryBasketItem(IKoszykiBLL koszyk, ClientDto basketClient, ClientDto zadajacy, Dictionary<long, UnitDto> jednostkiWidoczneDlaKlienta, decimal cena);
        /// <summary>
        /// Markup and client price are set together for one position.
        /// </summary>
        void UpdateOfferForCartItem(long basketId, long positionId, decimal priceMarkup, decimal priceForClient);
        void UpdateBasketItemDescription(long basketId, long positionId, string description);
        
        /// <summary>
        /// Metoda służy do dodawania pozycji do koszyka poprzez API
        /// Należy zadbać o wcześniejsze sprawdzenie poprawności oraz dostępności produktu
        /// </summary>
        List<BasketItemDto> AddBasketPosition(List<BasketItemDto> items);

        /// <summary>
        /// Update basket positions from API after getting basketItem and positionToAdd from GlownePozycje class
        /// </summary>
        void UpdateBasketItemsQuantity(List<BasketItemDto> changedPositions);

        /// <summary>
        /// Dodanie pozycji przy użyciu podanej pozycji basketItem
        /// </summary>
        BasketItemDto AddBasketItemToBasket(KoszykBll basket, BasketItemDto parametryDoAktualizacji);

        /// <summary>
        /// Returns a list of basket items after applying the given updates.
        /// </summary>
        List<BasketItemDto> UpdateBasketItems(List<BasketItemDto> possitionToUpdate);

        void UpdateForcedNetPriceBySalesRep(List<BasketItemDto> itemsToUpdate);

        /// <summary>
        /// komunikaty is passed by ref, so the method may replace the dictionary. Callers must read
        /// messages from the variable after the call, not from a reference saved before it.
        /// </summary>
        BasketItemDto AddBasketItemBaseOnProduct(IEvrotecHelper evrotecHelper, Dictionary<long, BasketItemDto> pozycjeKoszyka, (ProduktKlienta Matching, decimal Quantity) pasujaceProduktyDoWczytania,
            bool czyJestWlaczonyModulPrzekroczoneStany, ref Dictionary<KomunikatRodzaj, List<Model.Web.Komunikat>> komunikaty);
        /// <summary>
        /// The flag tells the check whether the exceeded-stock module is switched on.
        /// </summary>
        bool CzyJestPrzekroczonyStan(KoszykBll koszyk, BasketItemDto pozycja, ClientDto zadajacy, bool czyWlaczonyModulPrzekroczoneStany);
        /// <summary>
        /// Positions are removed by id only, with no basket id.
        /// </summary>
        void DeleteBasketItems(List<long> itemsToRemove);

        void PrepareParametryIlosciProduktu(BasketItemDto basketItemDto, IProduktKlienta clientProduct);

        /// <summary>
        /// Przypisuje wartości dla produktu koszyka np. na podstawie ProduktuKlienta.
        /// </summary>
        /// <param name="basketItem">Pozycja koszyka do uzupełnienia danymi z pozycji produktu</param>
        void AssignFieldsToBasketItem(BasketItemDto basketItem, IProduktKlienta produktKlienta = null);
    }
}
