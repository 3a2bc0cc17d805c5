/*
 * Admin maintenance of currencies on the api3/currency route: Pobierz reads them into a
 * dictionary, and Dodaj, Aktualizuj and Usun send lists of currencies or ids through the inherited
 * executor.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Currency;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class CurrencyApiAdmin : CurrencyApiCustomer, ICurrencyApiAdmin
    {
        public CurrencyApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public Dictionary<long, CurrencyApi> Pobierz()
        {
            // Keys each currency by Id; ToDictionary throws if two returned currencies share an
            // Id, so two items with Id 1 would fail the whole read.
            return _evrotecExecutor.Get<CurrencyApi>("api3/currency").Items.ToDictionary(x => x.Id, x => x);
        }

        public void Dodaj(IList<CurrencyApi> waluty)
        {
            _evrotecExecutor.Post<List<CurrencyApi>>("api3/currency", waluty.ToList());
        }

        public void Aktualizuj(IList<CurrencyApi> waluty)
        {
            _evrotecExecutor.Put<List<CurrencyApi>>("api3/currency", waluty.ToList());
        }

        public void Usun(HashSet<long> walutyDoUsunieciaId)
        {
            // The HashSet keeps ids distinct before they are copied into a list for the request.
            _evrotecExecutor.Delete<long>("api3/currency", walutyDoUsunieciaId.ToList());
        }
    }
}
