/*
 * Converts the Koncesja column of Klient rows from ServiceStack JSV arrays of long to JSON text.
 * Uruchom opens one transaction. GetConcessionsFromClient reads each non-null value into a map
 * from client Id to its parsed array. UpdateDbData writes those arrays back as JSON in batches
 * under the same transaction, committing at the end or rolling back and rethrowing on any failure.
 * When no row yields a non-empty array, nothing is written or committed.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ServiceStack.Text;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Extensions;
using System.Data.Common;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_003 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Nulls are filtered in SQL, but empty strings still come back and are skipped in the
        /// reader callback.
        /// </summary>
        private string _concessionsSql = "select Id, Koncesja from Klient where Koncesja is not null";
       

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                var newValuesForConcessions = GetConcessionsFromClient(dbContext, transaction);
                // Returns before UpdateDbData, so Commit is not called when there is nothing to
                // rewrite.
                if (newValuesForConcessions.IsNullOrEmpty())
                {
                    return;
                }
                UpdateDbData(newValuesForConcessions, dbContext, transaction);
            }
        }

        private Dictionary<long, long[]> GetConcessionsFromClient(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var toLongArraySerializer = new ServiceStack.Text.Jsv.JsvSerializer<long[]>();
            var result = new Dictionary<long, long[]>();
            dbContext.QueryHandler.ExecuteReader(
                _concessionsSql,
                reader =>
                {
                    // This is an unboxing cast, so the Id column must come back as a 64-bit
                    // integer or it throws.
                    var clientId = (long)reader["Id"];
                    var concessionValue = reader["Koncesja"].ToString();
                    if (string.IsNullOrEmpty(concessionValue))
                        return;
                    // Rows whose value parses to a null or empty array get no entry and keep their
                    // old text.
                    if (!toLongArraySerializer.DeserializeFromString(concessionValue).IsNullOrEmpty())
                    {
                        result.Add(clientId, toLongArraySerializer.DeserializeFromString(concessionValue));
                    }
                },
                transaction.DbTransaction);
            return result;
        }
        private void UpdateDbData(
            Dictionary<long, long[]> newValuesOfAvailableWarehoused,
            IQueryWrapper dbContext,
            ITransactionManager transaction)
        {
            try
            {
                string updateQueryTemplate = @"UPDATE Klient SET Koncesja = '{0}' WHERE Id = {1};";
                var start = 0;
                var maxPartSize = 1_000;

                bool lastPartWasNotLast;
                do
                {
                    var part = newValuesOfAvailableWarehoused.Skip(start).Take(maxPartSize).ToDictionary(x => x.Key, x => x.Value);
                    // A full batch means more may follow; 2500 entries run as batches of 1000,
                    // 1000 and 500, and the loop stops after the short one.
                    lastPartWasNotLast = part.Count == maxPartSize;
                    // Each entry becomes one UPDATE with its array as JSON, for example [3,7], and
                    // the batch runs as one command.
                    var sql = string.Join(" ", part.Select(x => string.Format(updateQueryTemplate, JsonConvert.SerializeObject(x.Value), x.Key)));
                    dbContext.QueryHandler.ExecuteNonQuery(sql, transaction.DbTransaction);
                    start += maxPartSize;
                } while (lastPartWasNotLast);

                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

    }
}
