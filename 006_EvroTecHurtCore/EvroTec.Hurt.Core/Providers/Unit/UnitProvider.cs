/*
 * Lists the units of measure in the Jednostka table, reading raw SQL through the injected
 * IDaneDostep connection. The single working query ignores the requesting client, the language and
 * the site, and returns all units ordered by Id. Every other IUnitProvider member throws, so units
 * are read-only here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Unit;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Core.Providers.Unit
{
    /// <summary>
    /// Jednostki miary platformy (tabela Jednostka: Id, Nazwa).
    /// </summary>
    public class UnitProvider : IUnitProvider
    {
        private readonly IDaneDostep daneDostep;

        public UnitProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Jednostki platformy; tabela nie ma ograniczeń widoczności, więc klient widzi wszystkie. </summary>
        public UnitDto[] Get(ClientLightDto requestingClient, int languageId = 0, int? siteId = null)
        {
            // requestingClient, languageId and siteId are not used: every call returns the same
            // rows in ascending Id order. Id and Nazwa map to UnitDto by column name. An empty
            // table gives an empty array.
            return daneDostep.DbORM.SqlList<UnitDto>("SELECT Id, Nazwa FROM Jednostka ORDER BY Id").ToArray();
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// These are explicit interface implementations, reachable only through IUnitProvider, and
        /// each one throws NotSupportedException.
        /// </summary>
        Dictionary<string, string> IUnitProvider.GetUnitsDictionary(ClientLightDto requestingClient, List<string> keyFilter, string valueFilter, int languageId) => throw new NotSupportedException();
        Dictionary<string, string> IUnitProvider.GetUnitSyncFieldPropertiesDictionary(List<string> keyFilter, string valueFilter, int languageId) => throw new NotSupportedException();
        UnitDto IUnitProvider.GetSingle(long id, int languageId) => throw new NotSupportedException();
        UnitDto[] IUnitProvider.GetWithoutVisibilityCheck(int languageId) => throw new NotSupportedException();
        UnitDto[] IUnitProvider.GetSync(int languageId) => throw new NotSupportedException();
        void IUnitProvider.Add(params UnitDto[] unit) => throw new NotSupportedException();
        void IUnitProvider.Update(int languageId, params UnitDto[] unit) => throw new NotSupportedException();
        void IUnitProvider.Delete(params long[] unitId) => throw new NotSupportedException();
        decimal IUnitProvider.CalculateAmount(decimal amount, bool isInt) => throw new NotSupportedException();
        UnitDto IUnitProvider.GetSingleWithCheckVisibility(long id, ClientLightDto requestingClient, int siteId, int languageId) => throw new NotSupportedException();

        #endregion
    }
}
