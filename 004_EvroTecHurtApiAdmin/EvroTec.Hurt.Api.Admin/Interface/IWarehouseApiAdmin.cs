/*
 * Extends IWarehouseApiCustomer. Pobierz returns an array, PobierzSymboleMagazynow returns a
 * string set, and Usun takes int ids in a HashSet.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Warehouse;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IWarehouseApiAdmin: IWarehouseApiCustomer
    {
        void Usun(HashSet<int> idMagazynow);
        void Aktualizuj(IList<WarehouseApi> magazynyDoAktualizacji);
        void Dodaj(IList<WarehouseApi> magazynyDoDodania);
        WarehouseApi[] Pobierz();
        HashSet<string> PobierzSymboleMagazynow();
    }
}
