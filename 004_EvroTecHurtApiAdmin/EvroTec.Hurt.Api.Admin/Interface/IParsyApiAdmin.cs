/*
 * Extends IParsyApiCustomer. GetParsy returns a two-level map, first keyed by int and then by
 * ParsyType, whose values are ParsyApi arrays. Options are read by ParsyType and are created or
 * updated as a single ParsyOptionsApi.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Api.Customer.Interface;
using EvroTec.Hurt.Api.SdkModel.Parsy;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.Admin.Interface
{
    public interface IParsyApiAdmin : IParsyApiCustomer
    {
        Dictionary<int, Dictionary<ParsyType, ParsyApi[]>> GetParsy();
        ParsyOptionsApi GetParsyOptions(ParsyType parsyType);
        void CreateParsyOptions(ParsyOptionsApi parsyOptionsApi);
        void UpdateParsyOptions(ParsyOptionsApi parsyOptionsApi);
        void UpdateParsy(ParsyApi parsyApi);
    }
}
