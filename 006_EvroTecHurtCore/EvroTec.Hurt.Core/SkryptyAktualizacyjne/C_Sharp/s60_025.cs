/*
 * This update script rewrites the stored settings of the order-splitting synchronisation module
 * inside a single transaction. It first reads every matching SynchronizationModule row, then
 * parses each row's DynamicParameters JSON. Where the parameter
 * CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM holds one of four warehouse values, it
 * is replaced with "WpisacTylkoBrakujacaIloscPozycjiNaMM" and the JSON is written back. The commit
 * happens once after all rows; a failing UPDATE rolls back and rethrows.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text.Json;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s60_025 : ISkryptAktualizujacy
    {
        /// <summary>
        /// MagazynDomyslnyKlienta, MagazynyDostepneDlaKlienta, MagazynRealizujacyZamowienie, MagazynGlowny
        /// </summary>
        string[] zakazaneWartosci = new string[]
        {
            "MagazynDomyslnyKlienta",
            "MagazynyDostepneDlaKlienta",
            "MagazynRealizujacyZamowienie",
            "MagazynGlowny"
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (ITransactionManager transaction = dbContext.BeginTransaction())
            {
                AktualizujModul(dbContext, transaction);
                transaction.Commit();
            }
        }

        private void AktualizujModul(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            string parameterName = "CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM";
            // All rows are read into a dictionary before any UPDATE is sent, so reading and
            // writing do not overlap.
            foreach (KeyValuePair<long, string> parametryDynamiczne in PobierzModuly(dbContext, transaction))
            {
                // Values deserialise as JsonElement, whose ToString returns a JSON string's text;
                // untouched values are serialised back unchanged.
                Dictionary<string, object> dynamicParameters = JsonSerializer.Deserialize<Dictionary<string, object>>(parametryDynamiczne.Value);
                if (dynamicParameters.TryGetValue(parameterName, out object value))
                {
                    // A JSON null gives a null string, which matches none of the values, so the
                    // row is left alone.
                    string existingValue = value?.ToString();
                    if (zakazaneWartosci.Contains(existingValue))
                    {
                        existingValue = "WpisacTylkoBrakujacaIloscPozycjiNaMM";
                        dynamicParameters[parameterName] = existingValue;
                        string json = JsonSerializer.Serialize(dynamicParameters);
                        AktualizujDaneModulu(dbContext, transaction, parametryDynamiczne.Key, json);
                    }
                }
            }
        }

        private Dictionary<long, string> PobierzModuly(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // In LIKE, each underscore is a single-character wildcard and the surrounding % lets
            // the type name appear anywhere in ModuleType.
            string sql = "SELECT Id, DynamicParameters FROM dbo.SynchronizationModule WHERE ModuleType LIKE '%SolEx.Hurt.Sync.App.Moduly.NoweModuly___NIE_WOLNO_SAMEMU_TWORZYC_NOWYCH_MODULOW.Zamowienia.RozbijanieZamowienWzgledemDostepnosci,EvroTec.Hurt.Sync.App.Moduly%'";
            Dictionary<long, string> moduly = new Dictionary<long, string>();
            dbContext.QueryHandler.ExecuteReader(sql, (DbDataReader reader) =>
            {
                // Fields are read before the first Read, which relies on the reader already being
                // on the first row; HasRows covers the empty result.
                if (reader.HasRows)
                {
                    do
                    {
                        moduly.Add(reader.GetFieldValue<long>(0), reader.GetFieldValue<string>(1));
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);

            return moduly;
        }

        private void AktualizujDaneModulu(IQueryWrapper dbContext, ITransactionManager transaction, long id, string value)
        {
            // Single quotes in the JSON are doubled so the value stays inside the SQL string
            // literal.
            string akimJest8mlKataIUkradlemTray = "UPDATE dbo.SynchronizationModule SET DynamicParameters = '{0}' WHERE Id = {1}";
            akimJest8mlKataIUkradlemTray = string.Format(akimJest8mlKataIUkradlemTray, value?.Replace("'", "''"), id);

            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(akimJest8mlKataIUkradlemTray, transaction.DbTransaction);
            }
            catch
            {
                // Rolling back here and rethrowing means Uruchom never reaches Commit.
                transaction.Rollback();
                throw;
            }
        }
    }
}
