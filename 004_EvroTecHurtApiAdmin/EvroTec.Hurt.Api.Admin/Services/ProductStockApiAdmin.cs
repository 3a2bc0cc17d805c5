/*
 * Admin client for product stock. Pobierz reads the rows for one warehouse id taken from the
 * route, Dodaj posts new rows, and Usun deletes rows after regrouping them by MagazynId.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Product;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ProductStockApiAdmin : ProductStocksApiCustomer, IProductStockApiAdmin
    {
        public ProductStockApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public ProductStockApi[] Pobierz(int idMagazynu)
        {
            var response = _evrotecExecutor.Get<ProductStockApi>($"api3/productStock/{idMagazynu}");
            return response.Items.ToArray();
        }

        public void Usun(List<ProductStockApi> stanyProduktow)
        {
            // Builds a map from MagazynId to arrays of ProduktId. For example, rows (1,10), (1,11)
            // and (2,10) become {1:[10,11], 2:[10]}, and ToList then sends them as key-value
            // pairs. Duplicate rows keep their duplicate ids.
            Dictionary<int, long[]> request = stanyProduktow.GroupBy(x=> x.MagazynId)
                .ToDictionary(x=> x.Key, x=>
                {
                    return x.Select(y => y.ProduktId).ToArray();
                });

            _evrotecExecutor.Delete("api3/productStock", request.ToList(), 1000);
        }

        public void Dodaj(IList<ProductStockApi> stanyProduktowDoDodania)
        {
            _evrotecExecutor.Post("api3/productStock", stanyProduktowDoDodania.ToList());
        }
    }
}
