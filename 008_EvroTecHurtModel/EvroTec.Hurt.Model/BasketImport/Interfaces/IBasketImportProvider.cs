/*
 * Declares the contract for importing basket items. ImportBasketItems reads an uploaded file
 * stream together with its name, length, format and product identifier. WczytajPozycjeDoKoszyka
 * reads a text-field stream instead. Both return a CartImportResult and take the current basket as
 * a plain object.
 */
using System.Collections.Generic;
using System.IO;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Cart;

namespace EvroTec.Hurt.Model.BasketImport.Interfaces
{
    public interface IBasketImportProvider
    {
        List<FileFormatDescriptor> GetAvailableFormats(string fileName);

        CartImportResult ImportBasketItems(string fileName, Stream fileInputStream, int contentLength, string format, string productIdentifier, int languageId,
            ClientDto requestingClient, object currentBasket);
        
        CartImportResult WczytajPozycjeDoKoszyka(Stream zawartoscPolaTextowego, string nazwaPolaProduktuZIdentyfikatorem, int jezykId,
            ClientDto klientZadajacy, object aktualnyKoszyk);
    }
}
