/*
 * Admin client for product LOT records, with read, add, update and delete calls on api3/productLOT
 * plus a read of product ids. Reads turn the response item list into an array, and writes convert
 * their input to a List first. Dodaj uses Post and Aktualizuj uses Put, so new and existing
 * records go through different verbs.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductLOTApiAdmin : ProductLOTApiCustomer, IProductLOTApiAdmin
    {

        public ProductLOTApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public ProductLOTApi[] Pobierz()
        {
            var response = _evrotecExecutor.Get<ProductLOTApi>("api3/productLOT");
            return response.Items.ToArray();
        }

        public long[] PobierzIdProduktowZPartiami()
        {
            // Reads bare long ids from a sub-route instead of full LOT records.
            var response = _evrotecExecutor.Get<long>("api3/productLOT/productIds");
            return response.Items.ToArray();
        }

        public void Dodaj(IList<ProductLOTApi> partieStanyDoDodania)
        {
            _evrotecExecutor.Post("api3/productLOT", partieStanyDoDodania.ToList());
        }

        public void Aktualizuj(IList<ProductLOTApi> partieStanyDoAktualizacji)
        {
            _evrotecExecutor.Put("api3/productLOT", partieStanyDoAktualizacji.ToList());
        }

        public void Usun(HashSet<long> partieStanyIdDoUsueniacia)
        {
            // The ids come from a HashSet, so each id is sent once.
            _evrotecExecutor.Delete("api3/productLOT", partieStanyIdDoUsueniacia.ToList(), 1000);
        }
    }
}
