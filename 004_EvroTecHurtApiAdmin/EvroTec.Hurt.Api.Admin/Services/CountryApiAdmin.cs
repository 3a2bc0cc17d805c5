/*
 * Admin maintenance of countries: Pobierz reads from api3/country/sync, while Dodaj, Aktualizuj
 * and Usun write to api3/country. Generic collections use fully qualified names because
 * System.Collections.Generic is not imported, and each input is copied with ToList before sending.
 */
using System.Linq;
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class CountryApiAdmin : CountryApiCustomer, ICountryApiAdmin
    {
        public CountryApiAdmin(IEvrotecApiExecutor executor) : base(executor) { }

        public CountryDto[] Pobierz()
        {
            // The returned list is turned into an array; an empty response gives an empty array.
            return _evrotecExecutor.Get<CountryDto>("api3/country/sync").Items.ToArray();
        }

        public void Dodaj(System.Collections.Generic.IList<CountryDto> kraje)
        {
            _evrotecExecutor.Post<System.Collections.Generic.List<CountryDto>>("api3/country", kraje.ToList());
        }

        public void Aktualizuj(System.Collections.Generic.IList<CountryDto> kraje)
        {
            _evrotecExecutor.Put<System.Collections.Generic.List<CountryDto>>("api3/country", kraje.ToList());
        }

        public void Usun(System.Collections.Generic.HashSet<long> krajeDoUsunieciaId)
        {
            // Ids come from a HashSet, so each is sent once.
            _evrotecExecutor.Delete<long>("api3/country", krajeDoUsunieciaId.ToList());
        }

    }
}
