/*
 * Extends IProductStockApiCustomer. Pobierz takes an int idMagazynu, Dodaj takes a list, and Usun
 * takes a List of whole ProductStockApi entries; there is no update member.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Product;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductStockApiAdmin : IProductStockApiCustomer
    {
        void Dodaj(IList<ProductStockApi> stanyProduktowDoDodania);
        ProductStockApi[] Pobierz(int idMagazynu);
        void Usun(List<ProductStockApi> stanyProduktow);
    }
}
