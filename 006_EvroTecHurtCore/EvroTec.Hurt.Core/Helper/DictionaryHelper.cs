/*
 * Answers admin dictionary requests by mapping known API route strings to direct SQL reads. Each
 * result maps the Id, as text, to a name. Any route not listed throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Słowniki, które panel administratora pobierał z tras API platformy (klucz - Id, wartość - nazwa), czytane wprost z bazy.
    /// Obsługiwane są trasy pól modułów platformy tego wydania.
    /// </summary>
    public class DictionaryHelper : IDictionaryHelper
    {
        /// <summary>
        /// Roles that count as employees for the employee dictionary. A client qualifies when it
        /// holds any one of them.
        /// </summary>
        private static readonly RoleType[] RolePracownikow = { RoleType.Pracownik, RoleType.Administrator, RoleType.SuperAdministrator };

        private readonly IDaneDostep daneDostep;

        public DictionaryHelper(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public Dictionary<string, string> GetDictionaryFromApiRoute(string url)
        {
            switch (url)
            {
                case "/api3/form/dictionary/allFormTemplates":
                    // ORDER BY only fixes the order in which rows are read, and the resulting
                    // Dictionary does not guarantee to keep that order.
                    return daneDostep.DbORM.SqlList<Wiersz>("SELECT Id, Nazwa FROM Formularz ORDER BY Id").ToDictionary(x => x.Id.ToString(), x => x.Nazwa);
                case "/api3/form/dictionary/status":
                    return daneDostep.DbORM.SqlList<Wiersz>("SELECT Id, Nazwa FROM StatusFormularza ORDER BY Id").ToDictionary(x => x.Id.ToString(), x => x.Nazwa);
                case "/api3/client/employeeDictionary":
                    // The role filter runs in memory over every client that is loaded. A client
                    // whose Role set is null is left out.
                    return daneDostep.DbORM.SqlList<Wiersz>("SELECT Id, Nazwa, Role FROM Klient ORDER BY Id")
                        .Where(x => x.Role != null && x.Role.Overlaps(RolePracownikow))
                        .ToDictionary(x => x.Id.ToString(), x => x.Nazwa);
                default:
                    throw new NotSupportedException("Brak słownika dla trasy " + url);
            }
        }

        /// <summary>
        /// Row shape for SqlList, whose columns map to properties by name. Role stays null for
        /// queries that do not select it.
        /// </summary>
        private class Wiersz
        {
            public long Id { get; set; }

            public string Nazwa { get; set; }

            public HashSet<RoleType> Role { get; set; }
        }

        Dictionary<string, string> IDictionaryHelper.GetApiDictionary(PobieranieSlownika dictionary, string keyFilterJson) => throw new NotSupportedException();
    }
}
