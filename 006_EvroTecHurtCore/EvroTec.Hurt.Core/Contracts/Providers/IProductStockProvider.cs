/*
 * Declares the contract for product stock. It reads stock per warehouse and per product, and adds,
 * updates and deletes stock entries. It adjusts stock after an order is placed and clears stock
 * when a warehouse is removed or not fed from the ERP. It also reads and deletes warehouse
 * batches.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Order;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductStockProvider
    {
        /// <summary>
        /// Takes any number of warehouse ids through params.
        /// </summary>
        ProductStockDto[] PobierzStanyProduktowDlaMagazynu(params int[] magazynId);
        /// <summary>
        /// One overload picks warehouses by name. The other picks them by id, and its id array is
        /// optional with a default of null.
        /// </summary>
        decimal PobierzStanDlaProduktu(Produkt product, string[] nazwyMagazynow);
        decimal PobierzStanDlaProduktu(Produkt product, int[] idMagazynow = null);
        /// <summary>
        /// Returns a nested map: int outer key, then long inner key to a decimal quantity.
        /// </summary>
        Dictionary<int, Dictionary<long, decimal>> PobierzWszystkieStanyMagazynow();
        void Dodaj(params ProductStockDto[] stanyProduktowDto);
        void AktualizujPojedynczyStan(long produktId, decimal ilosc, string symbolMagazynu);
        void Aktualizuj(params ProductStockDto[] stanyProduktowDoAktualizacji);
        /// <summary>
        /// Applies an order's items to stock, with the fulfilling warehouse given by symbol.
        /// </summary>
        void AktualizujStanyPoZlozeniuZamowienia(long idZamowienia, string magazynRealizujacySymbol, List<OrderB2BItemDto> pozycje);
        void Usun(params ProductStockDto[] stanyProduktowDto);
        /// <summary>
        /// Deletes by a map from int warehouse id to an array of long product ids.
        /// </summary>
        void Usun(Dictionary<int, long[]> magazynIdVsProduktId);
        void UsunStanyDlaMagazynuNiePobieracZErp(WarehouseDto magazyn);
        void UsunStanyDlaUsuwanegoMagazynu(int idMagazynu);

        //partie magazynowe
        List<PartieStany> PobierzDostepnePartie(long produktId);
        /// <summary>
        /// Batch ids are nullable longs, so the set may hold null.
        /// </summary>
        void UsunPartie(HashSet<long?> idPartii);
    }
}
