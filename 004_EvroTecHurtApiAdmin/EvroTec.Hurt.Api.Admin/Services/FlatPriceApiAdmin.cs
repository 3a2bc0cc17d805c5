/*
 * Maps flat prices between the API model and the sync model. Reads wrap each FlatPriceApi in a
 * FlatPriceSync, and writes turn each FlatPriceSync back with JakoModelApi before sending. The
 * per-customer read puts the id into the path, while the other read takes the whole api3/flatPrice
 * list. Adds use POST with limit 100 and removals use DELETE with limit 1000, and both send full
 * price objects rather than ids.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Price;
using EvroTec.Hurt.Api.SdkModel.Sync.FlatPrice;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class FlatPriceApiAdmin : FlatPriceApiCustomer, IFlatPriceApiAdmin
    {
        public FlatPriceApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public List<FlatPriceSync> PobierzCenyKlientow(long idKlienta)
        {
            return _evrotecExecutor.Get<FlatPriceApi>($"api3/flatPrice/{idKlienta}").Items.Select(x => new FlatPriceSync(x)).ToList();
        }

        public List<FlatPriceSync> PobierzCenyWyliczonePrzezERP()
        {
            return _evrotecExecutor.Get<FlatPriceApi>("api3/flatPrice").Items.Select(x => new FlatPriceSync(x)).ToList();
        }

        public void DodajCenyWyliczonePrzezERP(IList<FlatPriceSync> cenyDododania)
        {
            _evrotecExecutor.Post("api3/flatPrice", cenyDododania.Select(x => x.JakoModelApi()).ToList(), maxBatchSize: 100);
        }

        public void UsunCenyWyliczonePrzezERP(IList<FlatPriceSync> cenyDoUsuniecia)
        {
            _evrotecExecutor.Delete("api3/flatPrice", cenyDoUsuniecia.Select(x => x.JakoModelApi()).ToList(), maxBatchSize: 1000);
        }
    }
}
