/*
 * Extension helpers for basket items. They expose the item's product as a client product and turn
 * an item into a full product quantity parameter object by copying its type, product, base
 * product, unit and item id.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Basket;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Extensions
{
    public static class BasketItemExtension
    {
        public static IProduktKlienta Produkt(this BasketItemDto basketItemDto)
        {
            // The concrete ProduktKlienta cast is tried first, then the interface cast. If the
            // product is neither, the result is null.
            var productClient = basketItemDto.Produkt as ProduktKlienta;
            if (productClient != null)
            {
                return productClient;
            }
            return basketItemDto.Produkt as IProduktKlienta;
        }

        /// <summary>
        /// Returns null when the product is not a ProduktKlienta, or when it is null.
        /// </summary>
        public static ProduktKlienta Produkt(this PelneParametryIlosciProduktu basketItemDto)
        {
            return basketItemDto.Produkt as ProduktKlienta;
        }

        public static PelneParametryIlosciProduktu FullProductQuantityParameters(this BasketItemDto basketItemDto)
        {
            // DodawanieProduktu goes to the constructor, and the item's own Id becomes
            // IdPozycjiKoszyka.
            return new PelneParametryIlosciProduktu(basketItemDto.DodawanieProduktu)
            {
                TypPozycji = basketItemDto.TypPozycji,
                ProduktId = basketItemDto.ProduktId,
                ProduktBazowyId = basketItemDto.ProduktBazowyId,
                JednostkaId = basketItemDto.JednostkaId,
                IdPozycjiKoszyka = basketItemDto.Id,
                Produkt = basketItemDto.Produkt,
            };
        }
    }
}
