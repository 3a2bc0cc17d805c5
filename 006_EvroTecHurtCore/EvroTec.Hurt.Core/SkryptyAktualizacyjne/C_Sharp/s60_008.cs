/*
 * Adds ZdjecieId to the Pola list in the dynamic parameters of synchronization modules of one
 * module type. Uruchom opens a transaction and loads matching modules through GetTasksToUpdate as
 * an Id plus deserialized parameters. It appends the value where absent, writes each changed row
 * back using text from SerializeToJsv, and commits. Any exception during the updates rolls back
 * and rethrows.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using ServiceStack.Text;
using ServiceStack.Text.Jsv;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s60_008 : ISkryptAktualizujacy
    {
        /// <summary>
        /// ModuleType is compared exactly rather than with LIKE; the column is aliased JSVValue for
        /// the reader.
        /// </summary>
        private string _selectModulesToUpdateQuery = "SELECT Id,DynamicParameters as JSVValue FROM SynchronizationModule WHERE ModuleType ='EvroTec.Hurt.Sync.App.Moduly.Klienci.KtorePolaSynchronizowacPracownik,EvroTec.Hurt.Sync.App.Moduly'";
        /// <summary>
        /// TOP(1) limits each UPDATE to a single row for the given Id.
        /// </summary>
        private string _updateModuleQuery = "UPDATE TOP(1) SynchronizationModule SET DynamicParameters = '{0}' WHERE Id = {1}";
        private string _moduleDynamicParameterToModify = "Pola";
        private string _valueToAdd = "ZdjecieId";

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {                
                var tasksToUpdate = GetTasksToUpdate(dbContext, transaction);
                // With nothing to update the method returns before Commit, leaving the transaction
                // uncommitted.
                if (tasksToUpdate == null || !tasksToUpdate.Any())
                {
                    return;
                }

                try
                {
                    foreach (var obj in tasksToUpdate)
                    {
                        object itemPropertyValueObj;
                        // Only parameter sets holding exactly one key, Pola, are changed; because
                        // SerializeToJsv writes back just that key, no other key can be lost.
                        if (obj.DynamicDataJSV != null && obj.DynamicDataJSV.Count() == 1 && obj.DynamicDataJSV.TryGetValue(_moduleDynamicParameterToModify, out itemPropertyValueObj))
                        {
                            List<string> itemPropertyValueList = DeserializeFromJsv<List<string>>(itemPropertyValueObj);

                            // Skipping rows that already contain the value keeps reruns from
                            // adding it twice.
                            if (itemPropertyValueList.Contains(_valueToAdd))
                            {
                                //Field already added in previous update
                                continue;
                            }

                            itemPropertyValueList.Add(_valueToAdd);

                            // Example: Pola [Nazwa,Email] becomes the text
                            // {"Pola":["Nazwa","Email","ZdjecieId"]}.
                            var serializeItemPropertyValue = SerializeToJsv(_moduleDynamicParameterToModify, itemPropertyValueList);

                            var updateCommand = string.Format(_updateModuleQuery, serializeItemPropertyValue.Replace("'", "''"), obj.Id);

                            dbContext.QueryHandler.ExecuteNonQuery(updateCommand, transaction.DbTransaction);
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
        /// Builds the object text by hand, quoting every element; knightIsNotFirst starts true so a
        /// comma is written only before the second and later elements. An empty list gives the
        /// field with an empty array.
        /// </summary>
        public string SerializeToJsv(string fieldName, List<string> valuesToSerialize)
        {
            StringBuilder stringForSerialize = new StringBuilder();
            stringForSerialize.Append("{");

            stringForSerialize.Append("\"" + fieldName + "\":[");
            bool knightIsNotFirst = true;
            foreach (var nameToSerialize in valuesToSerialize)
            {
                if (knightIsNotFirst)
                    knightIsNotFirst = false;
                else
                    stringForSerialize.Append(",");

                stringForSerialize.Append("\"");
                stringForSerialize.Append(nameToSerialize);
                stringForSerialize.Append("\"");
            }
            stringForSerialize.Append("]");

            stringForSerialize.Append("}");
            return stringForSerialize.ToString();
        }

        private List<JSVObjHelper> GetTasksToUpdate(IQueryWrapper dbContext, Contracts.Managers.ITransactionManager transaction)
        {
            var tasksToUpdate = new List<JSVObjHelper>();
           
            dbContext.QueryHandler.ExecuteReader(_selectModulesToUpdateQuery, reader =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        // The direct cast to long requires Id to come back as a bigint; rows with
                        // NULL or empty parameters are skipped and never updated.
                        long id = (long)reader["Id"];
                        string jsv = reader["JSVValue"] == DBNull.Value ? null : (string)reader["JSVValue"];
                        if (!string.IsNullOrEmpty(jsv))
                        {
                            var dynamicDataJSV = DeserializeFromJsv<Dictionary<string, object>>(jsv);                            

                            var helperObj = new JSVObjHelper() { Id = id, DynamicDataJSV = dynamicDataJSV };
                            tasksToUpdate.Add(helperObj);
                        }

                    }
                    while (reader.Read());
                }
            }, transaction.DbTransaction);

            return tasksToUpdate;
        }

        /// <summary>
        /// Works on the object's ToString, so it accepts both raw column text and values already
        /// taken out of a parsed dictionary.
        /// </summary>
        private T DeserializeFromJsv<T>(object serializedObj)
        {
            var jsvSerializer = new JsvSerializer<T>();
            return jsvSerializer.DeserializeFromString(serializedObj.ToString());
        }

        private class JSVObjHelper
        {
            public long Id { get; set; }
            public Dictionary<string, object> DynamicDataJSV { get; set; }
        }
    }
}
