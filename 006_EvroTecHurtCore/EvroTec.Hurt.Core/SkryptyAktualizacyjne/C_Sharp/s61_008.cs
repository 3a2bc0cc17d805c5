/*
 * Replaces one setting in the JSON dynamic parameters of synchronization modules whose ModuleType
 * matches one class pattern. All matching modules are first read into a map from Id to JSON text.
 * For each module, the JSON is deserialized, and if the value under
 * CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM is one of four listed values, it is set
 * to WpisacTylkoBrakujacaIloscPozycjiNaMM and the whole JSON is saved back. Everything runs in one
 * transaction that commits at the end.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.Json;
using EvroTec.Hurt.Core.Contracts.Managers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s61_008 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Values that trigger the replacement. Contains compares exact, case-sensitive text.
        /// </summary>
        private string[] zakazaneWartosci = new string[]
        {
            "MagazynDomyslnyKlienta",
            "MagazynyDostepneDlaKlienta",
            "MagazynRealizujacyZamowienie",
            "MagazynGlowny"
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                // A failed UPDATE rolls back inside AktualizujDaneModulu before the exception
                // leaves this method, so Commit is not reached.
                AktualizujModul(dbContext,transaction);
                transaction.Commit();
            }
        }

        private void AktualizujModul(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var jsonKey = "CoZrobicWPrzypadkuBrakuJakiejkolwiekIloscNadokumencieMM";
            // All matching modules are read before any update is executed.
            foreach (var dynamicParametersData in PobierzModuly(dbContext, transaction))
            {
                // Values come back as JsonElement objects. ToString on a JSON string element
                // returns the bare text, for example MagazynGlowny, which is what the comparison
                // needs.
                var dynamicParameters = JsonSerializer.Deserialize<Dictionary<string, object>>(dynamicParametersData .Value);
                if (dynamicParameters.TryGetValue(jsonKey, out var oldValue))
                {
                    var val = oldValue?.ToString();
                    // A missing key or a JSON null value leaves the module unchanged.
                    if (zakazaneWartosci.Contains(val))
                    {
                        val = "WpisacTylkoBrakujacaIloscPozycjiNaMM";
                        dynamicParameters[jsonKey] = val;
                        var newValue = JsonSerializer.Serialize(dynamicParameters);
                        AktualizujDaneModulu(dbContext, transaction, dynamicParametersData.Key, newValue);
                    }
                }
            }
        }
            
        private Dictionary<long, string> PobierzModuly(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // In LIKE, each underscore matches any single character. The surrounding % signs allow
            // any text before and after the pattern.
            var selectCommand =
                "SELECT Id, DynamicParameters FROM dbo.SynchronizationModule WHERE ModuleType LIKE '%SolEx.Hurt.Sync.App.Moduly.NoweModuly___NIE_WOLNO_SAMEMU_TWORZYC_NOWYCH_MODULOW.Zamowienia.RozbijanieZamowienWzgledemDostepnosci,EvroTec.Hurt.Sync.App.Moduly%'";

            var parametryDynamiczne = new Dictionary<long, string>();

            dbContext.QueryHandler.ExecuteReader(selectCommand, (reader) =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        // The Id is converted to long whatever its column type. A duplicate Id
                        // would make Add throw.
                        parametryDynamiczne.Add(Convert.ToInt64(reader.GetValue(0)), reader.GetFieldValue<string>(1));
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);
            return parametryDynamiczne;
        }
        private void AktualizujDaneModulu(IQueryWrapper dbContext, ITransactionManager transaction, long id, string value)
        {
            // Single quotes in the JSON are doubled before it is placed in the literal.
            var updateCommand = "UPDATE dbo.SynchronizationModule SET DynamicParameters = '{0}' WHERE Id = {1}";
            updateCommand = string.Format(updateCommand, value?.Replace("'", "''"), id);
            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(updateCommand, transaction.DbTransaction);
            }
            catch
            {
                // Rolls back and rethrows, so the original error reaches the caller.
                transaction.Rollback();
                throw;
            }
        }
    }
}
