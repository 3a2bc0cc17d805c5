/*
 * Admin client for regions. It reads all regions from the sync route into an array, adds with
 * Post, updates with Put and deletes by id, with the writes going to api3/region. Inputs are
 * converted to a List before each write, and because the ids come from a HashSet, each id is sent
 * once.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class RegionApiAdmin : RegionApiCustomer, IRegionApiAdmin
    {
        public RegionApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {

        }

        public RegionDto[] Pobierz()
        {
            var response = _evrotecExecutor.Get<RegionDto>("api3/region/sync");
            return response.Items.ToArray();
        }

        public void Dodaj(IList<RegionDto> regiony)
        {
            _evrotecExecutor.Post("api3/region", regiony.ToList());
        }

        public void Aktualizuj(IList<RegionDto> regiony)
        {
            _evrotecExecutor.Put("api3/region", regiony.ToList());
        }

        public void Usun(HashSet<long> regionyDoUsunieciaId)
        {
            _evrotecExecutor.Delete("api3/region", regionyDoUsunieciaId.ToList(), 1000);
        }
    }
}
