/*
 * Declares unit operations: string dictionaries of units and of sync field properties, reads with
 * or without a visibility check, sync reads, params add, update and delete, and an amount
 * calculation that depends on an isInt flag.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Unit
{
    public interface IUnitProvider
    {
        /// <summary>
        /// languageId defaults to 0, and C# compiles that default into each caller that omits it.
        /// </summary>
        Dictionary<string, string> GetUnitsDictionary(ClientLightDto requestingClient, List<string> keyFilter, string valueFilter, int languageId = 0);
        Dictionary<string, string> GetUnitSyncFieldPropertiesDictionary(List<string> keyFilter, string valueFilter, int languageId);
        UnitDto GetSingle(long id, int languageId = 0);
        UnitDto[] GetWithoutVisibilityCheck(int languageId = 0);
        UnitDto[] GetSync(int languageId = 0);
        void Add(params UnitDto[] unit);
        void Update(int languageId, params UnitDto[] unit);
        void Delete(params long[] unitId);
        decimal CalculateAmount(decimal amount, bool isInt);
        UnitDto GetSingleWithCheckVisibility(long id, ClientLightDto requestingClient, int siteId, int languageId);
        UnitDto[] Get(ClientLightDto requestingClient, int languageId = 0, int? siteId = null);
    }
}
