#region

using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers.Attribute;

public interface IAttributeProvider
{
    Dictionary<int, Atrybut> GetAttributesDictionary(int languageId, IKlient client);

    Atrybut GetAttribute(int attributeId, IKlient client);
}
