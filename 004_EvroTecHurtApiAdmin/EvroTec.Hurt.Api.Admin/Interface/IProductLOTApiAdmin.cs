/*
 * Declares ProductLOTApi members. Pobierz returns an array, PobierzIdProduktowZPartiami returns a
 * long array, Dodaj and Aktualizuj take lists, and Usun takes a HashSet of long ids.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.Product;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IProductLOTApiAdmin
    {
        ProductLOTApi[] Pobierz();
        long[] PobierzIdProduktowZPartiami();
        void Dodaj(IList<ProductLOTApi> partieStanyDoDodania);
        void Aktualizuj(IList<ProductLOTApi> partieStanyDoAktualizacji);
        void Usun(HashSet<long> partieStanyIdDoUsueniacia);
    }
}
