/*
 * Copies each Zadanie row whose TypZadania is ModulSynchronizacji into a new SynchronizationModule
 * row and deletes the source rows. GetSynchronizationModules reads every such row, resolves its
 * stored type name and parses its JSV dynamic parameters and block reasons. It also sets aside the
 * ids whose type cannot be resolved. Uruchom then works in chunks of 100: each chunk is inserted
 * with one multi-row INSERT and only afterwards deleted from Zadanie, so a failed insert leaves
 * that chunk's source rows in place. The unresolved ids are deleted last.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ServiceStack;
using ServiceStack.Text;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Api.SdkModel.Synchronization.Modules;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_003 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            // Must be set before InsertModuleToDatabase serializes anything. The
            // StringEnumConverter makes enum values inside the serialized objects come out as
            // their names rather than numbers.
            _jsonSettings = new JsonSerializerSettings();
            _jsonSettings.Converters.Add(item: new StringEnumConverter { CamelCaseText = false });


            var synchronizationModules = GetSynchronizationModules( out var toDelete);
            int offset = 0;
            while (offset < synchronizationModules.Count)
            {
                // 100 rows × 12 parameters = 1200, inside SQL Server's 2100-parameter limit for
                // one command.
                var subList = synchronizationModules.Skip(offset).Take(100).ToList();
                InsertModuleToDatabase(subList);
                // Runs only after the chunk's insert succeeded and passed its count check; the
                // empty set means only the chunk's own ids are deleted here.
                RemoveOldTasks(subList, new HashSet<long>());
                offset += subList.Count;
            }
            // The ids whose type could not be resolved are deleted in one statement after all
            // chunks.
            RemoveOldTasks(new List<TaskHelper>(), toDelete);

        }

        private void RemoveOldTasks(List<TaskHelper> synchronizationModules, HashSet<long> toDelete)
        {
           
            List<string> historyParams = new List<string>();
            int capacity = synchronizationModules.Count + toDelete.Count;
            // Nothing to delete; returning also avoids an empty IN () list, which SQL Server
            // rejects.
            if (capacity == 0)
            {
                return;
            }
            for (int i = 0; i < capacity; i++)
            {
                historyParams.Add($"@Id{i}");
            }

            string query = $"DELETE FROM Zadanie WHERE Id IN (" + string.Join(", ", historyParams) + ")";
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    int i = 0;
                    foreach (var id in toDelete)
                    {
                        command.Parameters.AddWithValue($"@Id{i}", id);
                        i++;
                    }
                    foreach (var module in synchronizationModules)
                    {
                        command.Parameters.AddWithValue($"@Id{i}", module.Id);
                        i++;
                    }
                    command.ExecuteNonQuery();
                }
            }
        }


        /// <summary>
        /// The first property seen under a name is kept, so later additions never replace an
        /// existing entry.
        /// </summary>
        private void AddProperties(ref Dictionary<string, PropertyInfo> properties, Type objectType)
        {
            var objectProps = objectType.GetProperties();
            foreach (var property in objectProps)
            {
                if (!properties.ContainsKey(property.Name))
                {
                    properties.Add(property.Name, property);
                }
            }
        }

        /// <summary>
        /// Collects the public properties of type and of its direct base type by name. Type's own
        /// entries are added first, so they win over a base-type property with the same name.
        /// </summary>
        private Dictionary<string, PropertyInfo> GetPropertiesFromType(Type type)
        {
            Dictionary<string, PropertyInfo> result = new Dictionary<string, PropertyInfo>();
            AddProperties(ref result, type);
            if (type.BaseType != null)
            {
                AddProperties(ref result, type.BaseType);
            }


            return result;
        }

        /// <summary>
        /// Keeps only the entries whose key is a property name of moduleType and re-parses each
        /// value's ToString() text as JSV into that property's type. Other keys are dropped, so the
        /// result can be empty.
        /// </summary>
        private Dictionary<string, object> CorrectDynamicParameters(Dictionary<string, object> paramToSerialize, Type moduleType)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            var moduleTypeProperties = GetPropertiesFromType(moduleType);

            foreach (var param in paramToSerialize)
            {
                if (moduleTypeProperties.TryGetValue(param.Key, out var moduleProperty))
                {
                    var value = TypeSerializer.DeserializeFromString(param.Value.ToString(), moduleProperty.PropertyType);
                    result.Add(param.Key, value);
                }

            }

            return result;
        }

        /// <summary>
        /// Binds @{paramName}{parameterEnumerator}. objectToSet is used unless checkDefault calls
        /// it empty; in that case oldParamName is looked up in DynamicParameters. DBNull is bound
        /// when there is no old name, when the key is missing, or when the found value is still
        /// empty. Other values are bound as JSON when serialize is set, or as they are otherwise.
        /// For example, Comment passes null, so "Komentarz" = "abc" binds "abc" and "Komentarz" =
        /// "" binds NULL.
        /// </summary>
        private void AddParamOrNull<T>(TaskHelper task, SqlParameterCollection parameters, int parameterEnumerator, bool serialize, string paramName, string oldParamName, T objectToSet, Func<object, bool> checkDefault)
        {
            object objectValue = objectToSet;
            if (checkDefault.Invoke(objectValue))
            {
                if (string.IsNullOrEmpty(oldParamName))
                {
                    parameters.AddWithValue($"@{paramName}{parameterEnumerator}", DBNull.Value);
                    return;
                }
                var parseResult = task.DynamicParameters.TryGetValue(oldParamName, out objectValue);
                if (!parseResult)
                {
                    parameters.AddWithValue($"@{paramName}{parameterEnumerator}", DBNull.Value);
                    return;
                }

            }
            // Re-checks because objectValue may now hold the value taken from DynamicParameters.
            if (checkDefault.Invoke(objectValue))
            {
                parameters.AddWithValue($"@{paramName}{parameterEnumerator}", DBNull.Value);
                return;
            }
            parameters.AddWithValue($"@{paramName}{parameterEnumerator}", serialize ? JsonConvert.SerializeObject(objectValue, _jsonSettings) : objectValue);
        }

        /// <summary>
        /// Matches bool.TryParse, int.TryParse and DateTime.TryParse(string, out T), so those
        /// method groups can be passed in directly.
        /// </summary>
        private delegate bool AddParamDelegate<T>(string input, out T result);

        /// <summary>
        /// Binds the parsed value of the old key oldParamName from DynamicParameters. defaultValue
        /// is bound instead when the key is missing, its text is null or empty, or parsing fails.
        /// For example, MozeDzialacDoGodziny "18" binds 18, while a missing key or "x" binds 24.
        /// </summary>
        private void AddParameterWithPars<T>(TaskHelper task, SqlParameterCollection parameters, int parameterEnumerator, AddParamDelegate<T> func, T defaultValue, string paramName, string oldParamName)
        {

            var parseResult = task.DynamicParameters.TryGetValue(oldParamName, out var objectValue);
            if (parseResult)
            {
                var tryParseValue = objectValue?.ToString();
                if (!string.IsNullOrEmpty(tryParseValue) && func.Invoke(tryParseValue, out var result))
                {
                    parameters.AddWithValue($"@{paramName}{parameterEnumerator}", result);
                    return;
                }
                parameters.AddWithValue($"@{paramName}{parameterEnumerator}", defaultValue);
                return;
            }
            parameters.AddWithValue($"@{paramName}{parameterEnumerator}", defaultValue);

        }

        /// <summary>
        /// Builds one INSERT with a tuple per module, with all parameters suffixed by the module's
        /// list index. It binds them and requires the affected-row count to equal the list size.
        /// </summary>
        private void  InsertModuleToDatabase(List<TaskHelper> synchronizationModules)
        {
            if(synchronizationModules.IsNullOrEmpty())
            {
                return;
            }
            string query = "INSERT INTO SynchronizationModule (ModuleType, Active, ModuleOrder, Deleted, BlockedReasons, Comment, ForceStartOnNextSync, CanWorkFrom, CanWorkTo, LastRunStart, LastRunEnd, DynamicParameters) VALUES ";
            for (int i = 0; i < synchronizationModules.Count; i++)
            {

                query += $"(@ModuleType{i}, @Active{i}, @ModuleOrder{i}, @Deleted{i}, @BlockedReasons{i}, @Comment{i}, @ForceStartOnNextSync{i}, @CanWorkFrom{i}, @CanWorkTo{i}, @LastRunStart{i}, @LastRunEnd{i}, @DynamicParameters{i}),";
            }
            // Removes the comma left after the last tuple.
            query = query.TrimEnd(',');
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    for (int i = 0; i < synchronizationModules.Count; i++)
                    {
                        try
                        {
                            var task = synchronizationModules[i];

                            command.Parameters.AddWithValue($"@ModuleType{i}", task.ModuleType.PobierzOpisTypu());
                            AddParameterWithPars(task, command.Parameters, i, bool.TryParse, false, "Active", "Aktywne");
                            command.Parameters.AddWithValue($"@ModuleOrder{i}", task.ModuleOrder);
                            command.Parameters.AddWithValue($"@Deleted{i}", task.Deleted);
                            AddParamOrNull(task, command.Parameters, i, true, "BlockedReasons", null, task.BlockedReasons, (x) => x == null);
                            AddParamOrNull<string>(task, command.Parameters, i, false, "Comment", "Komentarz", null, (x) => string.IsNullOrEmpty(x?.ToString()));
                            AddParameterWithPars(task, command.Parameters, i, bool.TryParse, false, "ForceStartOnNextSync", "WymusUruchomieniePrzyNastepnejSynchronizacji");
                            AddParameterWithPars(task, command.Parameters, i, int.TryParse, 0, "CanWorkFrom", "MozeDzialacOdGodziny");
                            AddParameterWithPars(task, command.Parameters, i, int.TryParse, 24, "CanWorkTo", "MozeDzialacDoGodziny");
                            // SqlDateTime.MinValue is the fallback because DateTime.MinValue lies
                            // before the earliest value SQL Server's datetime type accepts.
                            AddParameterWithPars(task, command.Parameters, i, DateTime.TryParse, System.Data.SqlTypes.SqlDateTime.MinValue.Value, "LastRunStart", "OstatnieUruchomienieStart");
                            AddParameterWithPars(task, command.Parameters, i, DateTime.TryParse, System.Data.SqlTypes.SqlDateTime.MinValue.Value, "LastRunEnd", "OstatnieUruchomienieKoniec");

                            // The seven keys in paramToSkip are the old names read into Active,
                            // Comment, ForceStartOnNextSync, CanWorkFrom, CanWorkTo, LastRunStart
                            // and LastRunEnd above.
                            var availableDynamicParameters = task.DynamicParameters.WhereKeyNotIsInDoSlownika(paramToSkip);
                            var parse = CorrectDynamicParameters(availableDynamicParameters, task.ModuleType);
                            // An empty retyped dictionary is stored as NULL. With no oldParamName
                            // there is no fallback lookup.
                            AddParamOrNull(task, command.Parameters, i, true, "DynamicParameters", null, parse, (x) => ((Dictionary<string, object>)x).IsNullOrEmpty());

                        }
                        catch (Exception ex)
                        {

                            throw ex;
                        }
                    }


                    var allAddedElements = command.ExecuteNonQuery();
                    // The multi-row INSERT must report one affected row per module; otherwise the
                    // exception prevents this chunk's source rows from being deleted.
                    if (synchronizationModules.Count != allAddedElements)
                    {
                        throw new Exception($"Problem z dodawaniem elementów indywidualizacji dla pozycji koszyka. Powinno się dodać {synchronizationModules.Count} elementów a dodało się: {allAddedElements}");
                    }

                }
            }
        }

        string _connectionstring = ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;
        /// <summary>
        /// Each key here is an oldParamName passed to AddParameterWithPars or AddParamOrNull in
        /// InsertModuleToDatabase.
        /// </summary>
        private HashSet<string> paramToSkip = new HashSet<string> { "Aktywne",
            "WymusUruchomieniePrzyNastepnejSynchronizacji",
            "MozeDzialacOdGodziny",
            "MozeDzialacDoGodziny",
            "OstatnieUruchomienieStart",
            "OstatnieUruchomienieKoniec",
            "Komentarz"
        };
        /// <summary>
        /// Reads all synchronization-module rows in Id order. Rows whose TypWlasciwy names a type
        /// Type.GetType cannot resolve go to toDelete. Rows with an empty TypWlasciwy are neither
        /// migrated nor deleted.
        /// </summary>
        private List<TaskHelper> GetSynchronizationModules(out HashSet<long> toDelete)
        {
            toDelete = new HashSet<long>();
            string query = "select Id, TypWlasciwy,ParametryDynamiczne, ModulKolejnosc, Usuniete, PowodBlokady from Zadanie where TypZadania = 'ModulSynchronizacji' order by id";
            List<TaskHelper> result = new List<TaskHelper>();
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(query, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader ())
                    {
                        while (reader.Read())
                        {
                            // Parsing through the text converts any integer column type to long.
                            long id = long.Parse(reader["Id"].ToString());
                            // The stored name may be wrapped in double quotes, which Type.GetType
                            // would not resolve, so they are trimmed first.
                            string moduleTypeString = reader["TypWlasciwy"].ToString().Trim('"');

                            Type moduleType = null;
                            if (!string.IsNullOrEmpty(moduleTypeString))
                            {
                                moduleType = Type.GetType(moduleTypeString);
                                if (moduleType == null)
                                {
                                    toDelete.Add(id);
                                    continue;
                                }
                                
                                // DBNull.ToString() returns an empty string, so a NULL column
                                // leaves the dictionary empty.
                                var dynamicParameters = reader["ParametryDynamiczne"]?.ToString();
                                Dictionary<string, object> dynamicParametersDict = new Dictionary<string, object>();

                                if (!dynamicParameters.IsNullOrEmpty())
                                {
                                    dynamicParametersDict = (Dictionary<string, object>)TypeSerializer.DeserializeFromString(dynamicParameters, typeof(Dictionary<string, object>));
                                }

                                // These casts require non-null int and bit columns; a NULL makes
                                // the cast throw.
                                int moduleOrder = (int)reader["ModulKolejnosc"];
                                bool deleted = (bool)reader["Usuniete"];
                                string powodBlokadyString = reader["PowodBlokady"]?.ToString();
                                // Stays null when PowodBlokady is NULL or empty, and
                                // AddParamOrNull then binds BlockedReasons as NULL.
                                List<PowodBlokady> powodBlokadyDict = null;
                                if (!string.IsNullOrEmpty(powodBlokadyString))
                                {
                                    powodBlokadyDict = (List<PowodBlokady>)TypeSerializer.DeserializeFromString(powodBlokadyString, typeof(List<PowodBlokady>));
                                }

                                TaskHelper task = new TaskHelper
                                {
                                    Id = id,
                                    ModuleType = moduleType,
                                    DynamicParameters = dynamicParametersDict,
                                    ModuleOrder = moduleOrder,
                                    Deleted = deleted,
                                    BlockedReasons = powodBlokadyDict
                                };
                                result.Add(task);
                            }

                        }
                    }
                }
            }
            return result;
        }
        private JsonSerializerSettings _jsonSettings;

        /// <summary>
        /// One Zadanie row as read by GetSynchronizationModules. Id names the source row to delete
        /// once its SynchronizationModule copy is inserted.
        /// </summary>
        private class TaskHelper
        {
            public long Id { get; set; }
            public Type ModuleType { get; set; }
            public Dictionary<string, object> DynamicParameters { get; set; }
            public int ModuleOrder { get; set; }
            public bool Deleted { get; set; }
            public List<PowodBlokady> BlockedReasons { get; set; }
        }

    }
}
