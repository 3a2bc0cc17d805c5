/*
 * Declares FlatPriceSync members: one read filtered by a long idKlienta and one unfiltered read.
 * The add and removal members take lists of whole entries rather than ids.
 */
using EvroTec.Hurt.Api.SdkModel.Sync.FlatPrice;
using System.Collections.Generic;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IFlatPriceApiAdmin
    {
        List<FlatPriceSync> PobierzCenyKlientow(long idKlienta);
        List<FlatPriceSync> PobierzCenyWyliczonePrzezERP();
        void DodajCenyWyliczonePrzezERP(IList<FlatPriceSync> cenyDododania);
        void UsunCenyWyliczonePrzezERP(IList<FlatPriceSync> cenyDoUsuniecia);
    }
}
