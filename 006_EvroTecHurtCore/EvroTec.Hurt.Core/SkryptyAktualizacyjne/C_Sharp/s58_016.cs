/*
 * Renames the DocumentLiquidPattern key to AdditionalColumnLiquidPattern, keeping its value, in
 * the JSV dynamic parameters of TrescKolumna rows. Only rows whose type contains one of three
 * document-list control names are touched. Uruchom opens one transaction and runs Update for each
 * name. Update loads matching rows through GetControlDynamicParameters, edits each dictionary and
 * writes changed rows with ExecuteUpdateCommand, which rolls back and rethrows if a write fails.
 * The commit comes only after all three names are processed.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_016 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                foreach (var controlType in ControlTypes)
                {
                    Update(dbContext, transaction, controlType);
                }

                transaction.Commit();
            }
        }

        private void Update(IQueryWrapper dbContext, ITransactionManager transaction, string controlType)
        {
            var controlsDynamicParameters = GetControlDynamicParameters(dbContext, transaction, controlType);
            foreach (var controlDynamicParameters in controlsDynamicParameters)
            {
                var deserializedControlParameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(controlDynamicParameters.Value);
                // Rows without the old key are not written back. A row that matches more than one
                // name is read again for the later name, but by then its key is renamed, so it is
                // skipped.
                if (deserializedControlParameters.TryGetValue(DocumentLiquidPattern, out var documentLiquidPattern))
                {
                    deserializedControlParameters.Remove(DocumentLiquidPattern);
                    // Add throws if the dictionary already holds the new key, which stops the run
                    // before the commit.
                    deserializedControlParameters.Add(AdditionalColumnLiquidPattern, documentLiquidPattern);
                    var updatedControlDynamicParameters = new JsvSerializer<Dictionary<string, object>>().SerializeToString(deserializedControlParameters);
                    ExecuteUpdateCommand(dbContext, transaction, controlDynamicParameters.Key, updatedControlDynamicParameters);
                }
            }
        }

        private Dictionary<int, string> GetControlDynamicParameters(IQueryWrapper dbContext, ITransactionManager transaction, string controlType)
        {
            var controlsDynamicParameters = new Dictionary<int, string>();
            dbContext.QueryHandler.ExecuteReader(string.Format(GetControlsByTypeQuery, controlType), reader =>
            {
                if (reader.HasRows)
                {
                    // The do/while handles the current row before calling Read, so it relies on
                    // the reader already resting on the first row when the handler runs.
                    do
                    {
                        // Column 0 is the Id and column 1 the parameter text, in the order of
                        // GetControlsByTypeQuery; a repeated Id would make Add throw.
                        controlsDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);
            return controlsDynamicParameters;
        }

        private void ExecuteUpdateCommand(IQueryWrapper dbContext, ITransactionManager transaction, int id, string dynamicParameters)
        {
            // Single quotes are doubled because the parameters are placed inside a quoted SQL
            // literal.
            var updateCommand = string.Format(UpdateControlQuery, dynamicParameters.Replace("'", "''"), id);
            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(updateCommand, transaction.DbTransaction);
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }

        private static readonly string[] ControlTypes = { "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl", "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OrderListControl", "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl" };
        /// <summary>
        /// The wildcards on both sides match any TypWlasciwy that contains the name, e.g. one
        /// followed by an assembly suffix.
        /// </summary>
        private static readonly string GetControlsByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        private static readonly string UpdateControlQuery = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";
        private static readonly string DocumentLiquidPattern = "DocumentLiquidPattern";
        private static readonly string AdditionalColumnLiquidPattern = "AdditionalColumnLiquidPattern";
    }
}
