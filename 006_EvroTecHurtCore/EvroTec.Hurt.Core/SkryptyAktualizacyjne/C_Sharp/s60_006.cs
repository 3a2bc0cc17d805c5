/*
 * Renames the DocumentLiquidPattern key to AdditionalColumnLiquidPattern inside the JSV dynamic
 * parameters of invoice, order and offer list controls, keeping its value. Uruchom runs each
 * control type through Update inside one transaction. Matching rows are read, each parameter set
 * is deserialized and changed, and ExecuteUpdateCommand writes it back. Commit follows once all
 * types are done, and a failed UPDATE rolls back and rethrows.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using ServiceStack.Text;
using ServiceStack.Text.Jsv;
using System;
using System.Collections.Generic;
using System.Data;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s60_006 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Each entry is matched as a substring of TrescKolumna.TypWlasciwy, not as an exact name.
        /// </summary>
        private static readonly string[] ControlTypes = new string[] {
            "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.InvoiceListControl",
            "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OrderListControl",
            "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl"
        };
        private static readonly string GetControlsByTypeQuery = "SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{0}%'";
        private static readonly string UpdateControlQuery = "UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}' WHERE Id = {1}";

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

        private void Update(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, string controlType)
        {
            var controlDynamicParameters = GetControlDynamicParameters(dbContext, transaction, controlType);
            foreach (KeyValuePair<int, string> controlDynamicPrameter in controlDynamicParameters)
            {
                var controlParameters = new JsvSerializer<Dictionary<string, object>>().DeserializeFromString(controlDynamicPrameter.Value);
                // Rows without DocumentLiquidPattern are skipped, so running the script again
                // issues no updates for rows already migrated.
                if (controlParameters.TryGetValue("DocumentLiquidPattern", out var value))
                {
                    controlParameters.Remove("DocumentLiquidPattern");
                    // Add throws if AdditionalColumnLiquidPattern is already present, and that
                    // exception leaves Uruchom before Commit.
                    controlParameters.Add("AdditionalColumnLiquidPattern", value);
                    var jsonString = new JsvSerializer<Dictionary<string, object>>().SerializeToString(controlParameters);
                    ExecuteUpdateCommand(dbContext, transaction, controlDynamicPrameter.Key, jsonString);
                }
            }
        }

        private Dictionary<int, string> GetControlDynamicParameters(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, string controlType)
        {
            var controlDynamicParameters = new Dictionary<int, string>();
            // The loop reads the current row before calling Read, so it expects the reader to be
            // on the first row when the callback runs; a repeated Id makes Add throw.
            dbContext.QueryHandler.ExecuteReader(string.Format(GetControlsByTypeQuery, controlType), reader =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        controlDynamicParameters.Add(reader.GetFieldValue<int>(0), reader.GetFieldValue<string>(1));
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);
            return controlDynamicParameters;
        }
        private void ExecuteUpdateCommand(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction, int id, string dynamicParameters)
        {
            // Quotes are doubled because the JSV text is placed inside a quoted SQL literal.
            var command = string.Format(UpdateControlQuery, dynamicParameters.Replace("'", "''"), id);
            // Rolls back before rethrowing so no earlier update in the run is committed.
            try
            {
                dbContext.QueryHandler.ExecuteNonQuery(command, transaction.DbTransaction);
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
        }
    }
}
