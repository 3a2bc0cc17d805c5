/*
 * Extends ICountryApiCustomer with CountryDto bulk members. Pobierz returns an array, Dodaj and
 * Aktualizuj take lists, and Usun takes a HashSet of long ids.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface ICountryApiAdmin : ICountryApiCustomer
    {
        CountryDto[] Pobierz();
        void Dodaj(IList<CountryDto> kraje);
        void Aktualizuj(IList<CountryDto> kraje);
        void Usun(HashSet<long> krajeDoUsunieciaId);
    }
}
