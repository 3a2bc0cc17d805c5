using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IFeatureProvider
    {
        Dictionary<string, string> GetFeaturesDictionaryByAttributeId(long attributeId, IKlient client, List<string> keyFilter, string valueFilter);

        Cecha[] GetFeaturesByAttributeId(long attributeId, IKlient client);
    }
}
