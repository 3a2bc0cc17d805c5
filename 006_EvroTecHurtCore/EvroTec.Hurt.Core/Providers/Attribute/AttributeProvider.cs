/*
 * Resolves attribute symbols to Atrybut rows and inserts any that are missing, with the Id
 * computed from the name by Atrybut.WyliczId. The other two interface members throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Attribute;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Attribute;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers.Attribute
{
    /// <summary>
    /// Atrybuty cech (tabela Atrybut); nowe atrybuty dostają Id wyliczone z nazwy (Atrybut.WyliczId).
    /// </summary>
    public class AttributeProvider : IAttributeProvider
    {
        private readonly IDaneDostep daneDostep;

        public AttributeProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Atrybuty o podanych symbolach (symbol - nazwa); brakujące są dodawane. </summary>
        public AttributeDto[] GetAttributesOrAdd(Dictionary<string, string> symbolVsName, int languageId)
        {
            // Reads the whole table once per call. Repeated symbols or Ids are collapsed by
            // keeping the first row of each group.
            var wszystkie = daneDostep.DbORM.SqlList<Atrybut>("SELECT Id, Nazwa, Symbol FROM Atrybut");
            var istniejace = wszystkie.GroupBy(x => x.Symbol).ToDictionary(x => x.Key, x => x.First());
            var poId = wszystkie.GroupBy(x => x.Id).ToDictionary(x => x.Key, x => x.First());
            var wynik = new List<AttributeDto>();
            foreach (var symbolNazwa in symbolVsName)
            {
                // A symbol that already exists returns its stored row, even if the name passed in
                // differs.
                if (!istniejace.TryGetValue(symbolNazwa.Key, out var atrybut))
                {
                    atrybut = new Atrybut(symbolNazwa.Value, Atrybut.WyliczId(symbolNazwa.Value)) { Symbol = symbolNazwa.Key };
                    // If the Id computed from the name is already taken, by another symbol or by a
                    // row inserted earlier in this call, that row is returned and the requested
                    // symbol is not stored.
                    if (poId.TryGetValue(atrybut.Id, out var zajety))
                        atrybut = zajety;
                    else
                    {
                        daneDostep.DbORM.ExecuteSql("INSERT INTO Atrybut (Id, Nazwa, Symbol) VALUES (@Id, @Nazwa, @Symbol)", new { atrybut.Id, atrybut.Nazwa, atrybut.Symbol });
                        // Recording the new Id lets later names in the same call that compute the
                        // same Id reuse this row instead of inserting a duplicate key.
                        poId[atrybut.Id] = atrybut;
                    }
                }
                // Each input symbol yields exactly one DTO, in the order the dictionary is
                // enumerated.
                wynik.Add(new AttributeDto { Id = atrybut.Id, Name = atrybut.Nazwa });
            }
            return wynik.ToArray();
        }

        #region Niewołane przez zadania tego wydania

        Dictionary<int, Atrybut> IAttributeProvider.GetAttributesDictionary(int languageId, IKlient client) => throw new NotSupportedException();
        Atrybut IAttributeProvider.GetAttribute(int attributeId, IKlient client) => throw new NotSupportedException();

        #endregion
    }
}
