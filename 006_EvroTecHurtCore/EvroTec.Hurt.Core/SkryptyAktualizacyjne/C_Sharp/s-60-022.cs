/*
 * Removes the CreatedOnDateFormattedString column from the ColumnsToShowJSON list of the form
 * datatable controls stored in TrescKolumna. GetEntity loads the Id and raw parameters of each
 * matching row. UpdateControls rewrites only the rows whose list contains that column, and
 * ExecuteUpdateCommand writes each one back. All steps share one transaction that is committed
 * after the last row; a failed update rolls it back before rethrowing.
 */
namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using ServiceStack.Text.Jsv;
    using EvroTec.Hurt.Core.BLL.Interfejsy;
    using EvroTec.Hurt.Core.Contracts.Managers;
    using EvroTec.Hurt.Core.Contracts.Wrappers;
    using EvroTec.Hurt.Model.Api;
    using System.Collections.Generic;
    using System.Data.Common;
    using System.Linq;
    using System.Text.Json;

    public class s60_022 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                UpdateControls(dbContext, transaction);

                transaction.Commit();
            }
        }

        private void UpdateControls(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var dynamicPropertiesKey = "ColumnsToShowJSON";
            var propertyName = "CreatedOnDateFormattedString";

            foreach (var pair in GetEntity(dbContext, transaction))
            {
                // The outer value is JSV, but ColumnsToShowJSON inside it is itself a JSON array
                // string. JSV decodes the map and System.Text.Json decodes the column list.
                var propertiesDict = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(pair.Value);

                if (!propertiesDict.TryGetValue(dynamicPropertiesKey, out var value))
                {
                    continue;
                }

                var propertisyZNaglowkiem = JsonSerializer.Deserialize<PropertisZNaglowkiem[]>(value.ToString());

                // Rows without this column are skipped so they are never rewritten, which also
                // makes a rerun change nothing.
                if (!propertisyZNaglowkiem.Any(x => x.NazwaPropertisa == propertyName))
                {
                    continue;
                }

                // 1. zostaw tylko te różne od propertyName (case-sensitive)
                propertisyZNaglowkiem = propertisyZNaglowkiem
                    .Where(x => x.NazwaPropertisa != propertyName)
                    .ToArray();

                // 2. ponowna serializacja
                string newjsonFormItems = JsonSerializer.Serialize(propertisyZNaglowkiem);

                // The list goes back as a JSON string, just as it was read. For example, a list of
                // A, CreatedOnDateFormattedString and B is stored as A and B, in their original
                // order.
                propertiesDict[dynamicPropertiesKey] = newjsonFormItems;

                string newJsonFormItems = new JsvSerializer<Dictionary<string, object>>().SerializeToString(propertiesDict);

                ExecuteUpdateCommand(dbContext, transaction, pair.Key, newJsonFormItems);
            }
        }

        private Dictionary<int, string> GetEntity(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var controlDynamicParameters = new Dictionary<int, string>();
            var getStatementTypesQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Form.FilledFormTemplateDatatableControl%'";

            dbContext.QueryHandler.ExecuteReader(
            getStatementTypesQuery,
            reader =>
            {
                // The row the reader is on is added before Read moves on, and a repeated Id would
                // make Add throw.
                if (reader.HasRows)
                {
                    do
                    {
                        controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);

            return controlDynamicParameters;
        }

        private void ExecuteUpdateCommand(IQueryWrapper dbContext, ITransactionManager transaction, int id, string value)
        {
            var updateControlCommand = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";
            // Single quotes in the serialized text are doubled so it fits inside the SQL string
            // literal.
            updateControlCommand = string.Format(updateControlCommand, value?.Replace("'", "''"), id);

            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(updateControlCommand, transaction.DbTransaction);
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }
    }
}
