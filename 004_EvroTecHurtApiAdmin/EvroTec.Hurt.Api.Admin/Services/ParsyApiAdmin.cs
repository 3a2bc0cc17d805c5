/*
 * Extends the customer parsy service with admin reads and writes for parsy entries and their
 * options. The full set comes back as a nested map keyed first by int and then by ParsyType, each
 * holding an array of ParsyApi. Single objects are sent with no batch limit: PUT updates a
 * ParsyApi, and options for one ParsyType are read, created with POST and updated with PUT on
 * api3/parsyOptions.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Services;
using EvroTec.Hurt.Api.SdkModel.Parsy;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Api.EvrotecApiExecutor.Interface;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Api.Admin.Services
{
    public class ParsyApiAdmin : ParsyApiCustomer, IParsyApiAdmin
    {
        public ParsyApiAdmin(IEvrotecApiExecutor executor) : base(executor)
        {
        }

        public Dictionary<int, Dictionary<ParsyType, ParsyApi[]>> GetParsy()
        {
            return _evrotecExecutor.Get<int, Dictionary<ParsyType, ParsyApi[]>>("api3/parsy");
        }

        public void UpdateParsy(ParsyApi parsyApi)
        {
            _evrotecExecutor.Put<ParsyApi>("api3/parsy", parsyApi);
            
        }

        public ParsyOptionsApi GetParsyOptions(ParsyType parsyType)
        {
            // The enum enters the path through ToString, which gives the member name for defined
            // values. FirstOrDefault returns null when nothing comes back.
            return _evrotecExecutor.Get<ParsyOptionsApi>($"api3/parsyOptions/{parsyType}").Items.FirstOrDefault();
        }

        public void CreateParsyOptions(ParsyOptionsApi parsyOptionsApi)
        {
            _evrotecExecutor.Post<ParsyOptionsApi>("api3/parsyOptions", parsyOptionsApi);
        }

        public void UpdateParsyOptions(ParsyOptionsApi parsyOptionsApi)
        {
            _evrotecExecutor.Put<ParsyOptionsApi>("api3/parsyOptions", parsyOptionsApi);
        }
    }
}
