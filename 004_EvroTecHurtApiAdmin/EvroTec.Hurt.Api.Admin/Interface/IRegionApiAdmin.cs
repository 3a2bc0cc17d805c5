/*
 * Extends IRegionApiCustomer with RegionDto bulk members. Pobierz returns an array, Dodaj and
 * Aktualizuj take lists, and Usun takes a HashSet of long ids.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Address;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IRegionApiAdmin : IRegionApiCustomer
    {
        RegionDto[] Pobierz();
        void Dodaj(IList<RegionDto> regiony);
        void Aktualizuj(IList<RegionDto> regiony);
        void Usun(HashSet<long> regionyDoUsunieciaId);
    }
}
