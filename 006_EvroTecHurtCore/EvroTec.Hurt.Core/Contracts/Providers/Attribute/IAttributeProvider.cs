/*
 * Declares reads of Atrybut for an IKlient, as a map or by id, and a read-or-add by symbol that
 * yields AttributeDto entries.
 */
#region

using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Contracts.DTOs.Attribute;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers.Attribute;

public interface IAttributeProvider
{
    /// <summary>
    /// The map is keyed by int, and the method needs both a language id and the client.
    /// </summary>
    Dictionary<int, Atrybut> GetAttributesDictionary(int languageId, IKlient client);

    Atrybut GetAttribute(int attributeId, IKlient client);

    /// <summary> Atrybuty o podanych symbolach (symbol - nazwa); brakujące są dodawane. </summary>
    AttributeDto[] GetAttributesOrAdd(Dictionary<string, string> symbolVsName, int languageId);
}
