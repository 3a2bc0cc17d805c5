/*
 * Extends IOrderApiCustomer with two setters keyed by long, one mapping to a long and one to a
 * string. It also has a setter that takes OrderDocumentApi entries, a read of
 * SynchronizationOrderApi items and a parameterless StworzZamowieniaCykliczne.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Order;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IOrderApiAdmin : IOrderApiCustomer
    {
        void UstawStatusZamowienia(Dictionary<long, long> idZamowieniaVsIdStatusu);
        void UstawBladZamowienia(Dictionary<long, string> idZamowieniaVsBlad);
        void UstawPowiazaniaZamowieniaZDokumentamiErp(List<OrderDocumentApi> zamowienieDokumentPowiazania);
        List<SynchronizationOrderApi> PobierzZamowieniaDoImportu();
        void StworzZamowieniaCykliczne();
    }
}
