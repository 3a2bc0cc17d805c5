using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using EvroTec.Hurt.Core.Contracts.Updaters;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Updaters
{
    /// <summary>
    /// Wykonuje pliki schematu SQL dołączone do Core jako zasoby (folder Schemat, nazwy [wersja]_[opis].sql, np. 0001_Podstawa.sql)
    /// nowsze niż wersja zapisana w parametrze bazy Wersja. Wersja to liczba z początku nazwy pliku (0001 = 1).
    /// </summary>
    public class SqlScriptUpdater : ISqlScriptUpdater
    {
        private static readonly Regex NazwaPliku = new Regex(@"Schemat[./\\](?<wersja>\d+)_[^./\\]*\.sql$", RegexOptions.IgnoreCase);

        private readonly IQueryWrapper dbContext;
        private readonly Assembly zestawZeSchematem;

        /// <param name="dbContext">Baza, na której wykonywane są pliki i w której zapisywana jest wersja.</param>
        /// <param name="zestawZeSchematem">Zestaw z plikami schematu; domyślnie zestaw Core.</param>
        public SqlScriptUpdater(IQueryWrapper dbContext, Assembly zestawZeSchematem = null)
        {
            this.dbContext = dbContext;
            this.zestawZeSchematem = zestawZeSchematem ?? typeof(SqlScriptUpdater).Assembly;
        }

        /// <summary>
        /// Każdy plik wykonywany jest w osobnej transakcji razem z zapisem jego wersji.
        /// Błąd pliku wycofuje go i przerywa aktualizację; zapisana zostaje wersja ostatniego udanego pliku.
        /// </summary>
        public void UpdateDatabase()
        {
            int wersjaBazy = dbContext.DbParamsHandler.GetParam<int>(ParametryBazy.Wersja);
            foreach (var skrypt in PobierzSkrypty().Where(x => x.Wersja > wersjaBazy).OrderBy(x => x.Wersja))
            {
                using (var transakcja = dbContext.BeginTransaction())
                {
                    try
                    {
                        dbContext.QueryHandler.ExecuteNonQuery(PobierzTresc(skrypt.Zasob), transakcja.DbTransaction);
                        dbContext.DbParamsHandler.SaveParam(ParametryBazy.Wersja, skrypt.Wersja);
                        transakcja.Commit();
                    }
                    catch (Exception ex)
                    {
                        throw new Exception($"Skrypt SQL {skrypt.Zasob} zakończył się błędem - wersja bazy pozostaje {wersjaBazy}.", ex);
                    }
                }
                wersjaBazy = skrypt.Wersja;
            }
        }

        private IEnumerable<(string Zasob, int Wersja)> PobierzSkrypty()
        {
            foreach (string zasob in zestawZeSchematem.GetManifestResourceNames())
            {
                Match nazwa = NazwaPliku.Match(zasob);
                if (nazwa.Success)
                {
                    yield return (zasob, int.Parse(nazwa.Groups["wersja"].Value));
                }
            }
        }

        private string PobierzTresc(string zasob)
        {
            using (Stream strumien = zestawZeSchematem.GetManifestResourceStream(zasob))
            using (var czytnik = new StreamReader(strumien))
            {
                return czytnik.ReadToEnd();
            }
        }
    }
}
