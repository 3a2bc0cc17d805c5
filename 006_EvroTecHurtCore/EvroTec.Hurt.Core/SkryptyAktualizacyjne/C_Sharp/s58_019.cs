/*
 * Adds ZdjecieId to the Pola field list of each synchronization module of one module type that
 * lacks it. Uruchom loads the modules inside a transaction through GetTasksToUpdate and edits each
 * qualifying list. It writes each list back as a string built by SerializeToJsv and then commits;
 * a failure during the writes rolls back and rethrows.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using ServiceStack.Text.Jsv;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_019 : ISkryptAktualizujacy
    {
        private string _selectModulesToUpdateQuery = "SELECT Id,DynamicParameters as JSVValue FROM SynchronizationModule WHERE ModuleType ='EvroTec.Hurt.Sync.App.Moduly.Klienci.KtorePolaSynchronizowacPracownik,EvroTec.Hurt.Sync.App.Moduly'";
        /// <summary>
        /// TOP(1) limits each write to a single row; {0} sits inside a quoted literal, which is why
        /// quotes are doubled before formatting.
        /// </summary>
        private string _updateModuleQuery = "UPDATE TOP(1) SynchronizationModule SET DynamicParameters = '{0}' WHERE Id = {1}";
        private string _moduleDynamicParameterToModify = "Pola";
        private string _valueToAdd = "ZdjecieId";

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                var modulesToUpdate = GetTasksToUpdate(dbContext, transaction);
                // With no modules, the transaction is disposed without a commit and nothing is
                // written.
                if (modulesToUpdate == null || !modulesToUpdate.Any())
                {
                    return;
                }

                try
                {
                    foreach (var module in modulesToUpdate)
                    {
                        // Only modules whose parameters hold exactly one entry, Pola, are changed,
                        // because the rewrite below serializes Pola alone and would drop any other
                        // entry.
                        if (module.DynamicDataJSV != null && module.DynamicDataJSV.Count() == 1 && module.DynamicDataJSV.TryGetValue(_moduleDynamicParameterToModify, out var fieldsToSyncObj))
                        {
                            var fieldsToSync = this.DeserializeFromJsv<List<string>>(fieldsToSyncObj);
                            // Lists that already contain the value are skipped, so a second run
                            // adds nothing.
                            if (fieldsToSync.Contains(_valueToAdd))
                            {
                                continue;
                            }
                            fieldsToSync.Add(_valueToAdd);
                            var updatedParametersString = SerializeToJsv(_moduleDynamicParameterToModify, fieldsToSync);
                            var sqlUpdate = string.Format(_updateModuleQuery, updatedParametersString.Replace("'", "''"), module.Id);
                            dbContext.QueryHandler.ExecuteNonQuery(sqlUpdate, transaction.DbTransaction);
                        }
                    }
                    transaction.Commit();
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the text by hand, e.g. field Pola with values Nazwa and ZdjecieId gives
        /// {"Pola":["Nazwa","ZdjecieId"]}; each value is written as given between double quotes.
        /// </summary>
        public string SerializeToJsv(string fieldName, List<string> valuesToSerialize)
        {
            var sb = new StringBuilder();
            sb.Append("{");

            sb.Append("\"" + fieldName + "\":[");
            var appendSplitter = false;
            foreach (var value in valuesToSerialize)
            {
                if (appendSplitter)
                {
                    sb.Append(",");
                }
                else
                {
                    appendSplitter = true;
                }

                sb.Append("\"");
                sb.Append(value);
                sb.Append("\"");
            }
            sb.Append("]}");

            return sb.ToString();
        }

        private List<JSVObjHelper> GetTasksToUpdate(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction)
        {
            var tasksToUpdate = new List<JSVObjHelper>();
            dbContext.QueryHandler.ExecuteReader(_selectModulesToUpdateQuery, reader =>
            {
                if (reader.HasRows)
                {
                    // The do/while handles the current row before calling Read, relying on the
                    // reader resting on the first row when the handler runs.
                    do
                    {
                        // The cast requires the Id column to arrive as a 64-bit integer; rows with
                        // empty parameter text are left out of the result.
                        var id = (long)reader["Id"];
                        var value = (string)reader["JSVValue"];
                        if (!string.IsNullOrEmpty(value))
                        {
                            var dynamicData = this.DeserializeFromJsv<Dictionary<string, object>>(value);
                            var moduleHelper = new JSVObjHelper()
                            {
                                Id = id,
                                DynamicDataJSV = dynamicData
                            };

                            tasksToUpdate.Add(moduleHelper);
                        }
                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);

            return tasksToUpdate;
        }

        /// <summary>
        /// The value is converted with ToString before JSV deserialization, so a null argument
        /// cannot be passed.
        /// </summary>
        private T DeserializeFromJsv<T>(object serializedObj)
        {
            var serializer = new JsvSerializer<T>();
            return serializer.DeserializeFromString(serializedObj.ToString());
        }

        private class JSVObjHelper
        {
            public long Id { get; set; }
            public Dictionary<string, object> DynamicDataJSV { get; set; }
        }
    }
}
