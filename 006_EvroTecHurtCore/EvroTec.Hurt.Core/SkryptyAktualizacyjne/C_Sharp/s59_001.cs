/*
 * Converts Klient.DostepneMagazyny values from JSV string arrays to JSON arrays. Inside a
 * transaction it reads every client with a non-null value. Each value is deserialized with
 * ServiceStack's JSV serializer into string[] and re-serialized with Json.NET, so [A,B] becomes
 * ["A","B"]. The results are written back in batches of 1000 UPDATE statements and committed only
 * after all batches succeed. Either early return leaves the transaction uncommitted with nothing
 * written.
 */
using Newtonsoft.Json;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_001 : ISkryptAktualizujacy
    {
        private string _availableWarehouseSql = "select Id, DostepneMagazyny from Klient where DostepneMagazyny is not null";

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                var awailableWarehouseFromClient = GetAwailableWarehouseFromClient(dbContext, transaction);
                if (awailableWarehouseFromClient.IsNullOrEmpty())
                    return;

                var correctedValues = CorrectJsvData(awailableWarehouseFromClient);
                if (correctedValues.IsNullOrEmpty())
                    return;

                UpdateDbData(correctedValues, dbContext, transaction);
            }
        }

        private Dictionary<long, string> CorrectJsvData(Dictionary<long, string> awailableWarehouse)
        {
            var jsvSerializer = new JsvSerializer<string[]>();
            Dictionary<long, string> jsvCorrectedValues = new Dictionary<long, string>();
            foreach (KeyValuePair<long, string> awailableWarehousePair in awailableWarehouse)
            {
                // Empty strings are left out of the result, so those rows keep their current
                // value.
                if (!string.IsNullOrEmpty(awailableWarehousePair.Value))
                {
                    string[] curentValueJsvDeserialized = jsvSerializer.DeserializeFromString(awailableWarehousePair.Value);
                    // Json.NET quotes every element, so the stored text afterwards is a JSON array
                    // of strings.
                    jsvCorrectedValues.Add(awailableWarehousePair.Key, JsonConvert.SerializeObject(curentValueJsvDeserialized));
                }
            }

            return jsvCorrectedValues;
        }

        private Dictionary<long, string> GetAwailableWarehouseFromClient(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var result = new Dictionary<long, string>();
            dbContext.QueryHandler.ExecuteReader(_availableWarehouseSql, reader =>
            {
                // The unboxing cast requires Klient.Id to be read as a long (bigint); any other
                // type throws InvalidCastException.
                long clientId = (long)reader["Id"];
                string availableWarehousRow = reader["DostepneMagazyny"].ToString();

                result.Add(clientId, availableWarehousRow);
            }, transaction.DbTransaction);

            return result;
        }

        private void UpdateDbData(Dictionary<long, string> newValuesOfAvailableWarehoused, IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // {0} is the JSON text after its quotes are doubled, and {1} is the client Id.
            string updateQueryTemplate = "UPDATE Klient SET DostepneMagazyny = '{0}' WHERE Id = {1};";
            int batchRetrivedCounter = 0;
            int batchLimit = 1000;
            bool isBatchFull;

            try
            {
                do
                {
                    // Each pass takes the next 1000 pairs in dictionary order; for 1500 clients
                    // this means one batch of 1000, then a batch of 500 that ends the loop.
                    var batchSet = newValuesOfAvailableWarehoused.Skip(batchRetrivedCounter).Take(batchLimit).ToDictionary(x => x.Key, x => x.Value);
                    isBatchFull = batchSet.Count() == batchLimit;

                    // Quotes are doubled so that a value such as ["a'b"] is written as ["a''b"]
                    // inside the SQL literal.
                    string updateCommand = string.Join(" ", batchSet.Select(x => string.Format(updateQueryTemplate, x.Value?.Replace("'", "''"), x.Key)));
                    dbContext.QueryHandler.ExecuteNonQuery(updateCommand, transaction.DbTransaction);

                    batchRetrivedCounter += batchLimit;
                }
                while (isBatchFull);

                transaction.Commit();
            }
            catch
            {
                // Every batch shares one transaction, so a failure in a later batch also undoes
                // the earlier ones before the error is rethrown.
                transaction.Rollback();
                throw;
            }
        }
    }
}
