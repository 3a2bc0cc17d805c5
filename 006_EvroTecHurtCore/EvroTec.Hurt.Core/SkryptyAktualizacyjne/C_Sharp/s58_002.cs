/*
 * Moves basket-item individualizations out of the Indywidualizacja column of KoszykPozycje into
 * rows of BasketItemIndividulizationValue, then drops that column. Uruchom runs the steps in a
 * fixed order. The column check comes first, so a second run returns at once, because the last
 * step removes the very column it tests. Next the enum texts in Indywidualizacja are rewritten.
 * Then the column's serialized arrays are parsed, filtered against existing Indywidualizacja ids
 * and inserted in batches. Only after that is the column dropped, since the reading step selects
 * from it. Each step opens its own connection, and no transaction spans the steps.
 */
using System;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Configuration;
using EvroTec.Hurt.Model;
using ServiceStack.Text;
using System.Collections.Generic;
using EvroTec.Hurt.Helpers;
using System.Data;
using System.Data.SqlClient;
using EvroTec.Hurt.Model.Extensions;
using ServiceStack.OrmLite;
using System.Linq;
using System.Text;

using System.Text.Json;
using System.Web.Http.Filters;
using ServiceStack;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{

    public class s58_002 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {

            // A zero count means the column no longer exists, so the data has already been moved
            // and the DROP COLUMN at the end would fail; returning here makes the script a no-op
            // on repeat runs.
            if (!CheckIfExecuteScript())
            {
                return;
            }

            UpdateEnums();

            // Empty when no row has a value or when no parsed pair points at an existing
            // Indywidualizacja id; the insert is then skipped, but the column is still dropped
            // below.
            var individualizedBasketItems = GetIndividualizedBasketItems();
            if (!individualizedBasketItems.IsNullOrEmpty())
            {
                AddBasketItemIndividualizations(individualizedBasketItems);
            }

            RemoveIndividualizationFromBasketItem();


        }

        /// <summary>
        /// Shared by every method; each one opens and disposes its own connection with this string.
        /// </summary>
        string _connectionstring = ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;

        /// <summary>
        /// Queries INFORMATION_SCHEMA for the KoszykPozycje.Indywidualizacja column. COUNT(*)
        /// always yields exactly one row, so the loop reads once, and the (int) cast matches
        /// COUNT's int result.
        /// </summary>
        bool CheckIfExecuteScript()
        {
            string sql = "SELECT columnCount = COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'KoszykPozycje' AND COLUMN_NAME = 'Indywidualizacja'";
            int columnCount = 0;
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            columnCount = (int)reader["columnCount"];
                        }
                    }
                }
            }

            return columnCount > 0;


        }

        void RemoveBasketItemIndividualizations()
        {
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand("DELETE FROM BasketItemIndividulizationValue ", connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Rewrites the RodzajKontrolki and SposobIndywidualizacji texts of each Indywidualizacja
        /// row through the two dictionaries. Texts not found in a dictionary are written back
        /// unchanged, so every row gets an UPDATE. All statements are collected first and sent as
        /// one batch.
        /// </summary>
        void UpdateEnums()
        {
            var attributeDict = new Dictionary<string, string>()
            {
                {"Atrybut", "Attribute" },
                {"Plik", "File" }
            };

            var individualizationDict = new Dictionary<string, string>()
            {
                {"Grupowa", "Group" },
                {"Indywidualna", "Individual" }
            };
            var sb = new StringBuilder();
            string sql = "select Id, RodzajKontrolki, SposobIndywidualizacji from Indywidualizacja";
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A NULL in any of these columns makes its cast throw, which stops the
                            // script before any update is sent.
                            int id = (int)reader["Id"];
                            string controlType = (string)reader["RodzajKontrolki"];
                            string basketIndividualization = (string)reader["SposobIndywidualizacji"];
                            if (!attributeDict.TryGetValue(controlType, out string correctControlType))
                            {
                                correctControlType = controlType;
                            }
                            if (!individualizationDict.TryGetValue(basketIndividualization, out string correctBasketIndividualization))
                            {
                                correctBasketIndividualization = basketIndividualization;
                            }
                            // Single quotes are doubled so each value stays one SQL literal; e.g.
                            // Id 7 with "Plik" and "Grupowa" yields: Update Indywidualizacja set
                            // RodzajKontrolki='File' , SposobIndywidualizacji='Group' where Id =
                            // 7;
                            sb.AppendLine($"Update Indywidualizacja set RodzajKontrolki='{correctControlType.Replace("'", "''")}' , SposobIndywidualizacji='{correctBasketIndividualization.Replace("'", "''")}' where Id = {id};");
                        }
                    }
                }
                // The batch runs on the same connection only after the reader's using block has
                // closed the reader, since an open reader blocks further commands on that
                // connection. With no rows the builder is empty and the call is skipped.
                string queryUpdate = sb.ToString();
                if (!string.IsNullOrEmpty(queryUpdate))
                {
                    using (SqlCommand command = new SqlCommand(queryUpdate, connection))
                    {
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        void RemoveIndividualizationFromBasketItem()
        {
            // Must stay last in Uruchom: GetIndividualizedBasketItems reads this column, and once
            // it is gone CheckIfExecuteScript stops any later run.
            string sql = "ALTER TABLE dbo.KoszykPozycje DROP COLUMN Indywidualizacja";
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        string GetIsertQuery(int elementsCount)
        {
            var stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("INSERT INTO BasketItemIndividulizationValue (BasketItemId, IndividualizationId, IndividualizationValue) VALUES ");
            for (int i = 0; i < elementsCount; i++)
            {

                stringBuilder.AppendLine($"(@BasketItemId{i}, @IndividualizationId{i}, @IndividualizationValue{i})" + (i < elementsCount - 1 ? ", " : ""));
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Flattens every value of every basket item into rows and writes them in batches of
        /// insertSize. Each batch's affected-row count must equal its row count, or an exception
        /// stops the migration before the column is dropped.
        /// </summary>
        void AddBasketItemIndividualizations(List<BasketItemIndividualizationHelper> individualizationsFromDb)
        {
            // 500 rows × 3 parameters = 1500 parameters, inside SQL Server's limits of 2100
            // parameters and 1000 VALUES rows per statement.
            int insertSize = 500;
            int i = 0;
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                // The command text stays the full 500-tuple statement for every full batch; only
                // the final partial batch swaps in a shorter statement.
                using (SqlCommand command = new SqlCommand(GetIsertQuery(insertSize), connection))
                {
                    foreach (var basketItemIndividualization in individualizationsFromDb)
                    {
                        foreach (var individualizationValue in basketItemIndividualization.Individualization)
                        {
                            command.Parameters.AddWithValue($"@BasketItemId{i}", basketItemIndividualization.BasketItemId);
                            command.Parameters.AddWithValue($"@IndividualizationId{i}", individualizationValue.IndywidualizacjaID);
                            // Each value is stored as a JSON array holding one string; e.g. the
                            // value abc becomes ["abc"].
                            command.Parameters.AddWithValue($"@IndividualizationValue{i}", System.Text.Json.JsonSerializer.Serialize(new HashSet<string> { individualizationValue.Wartosc }));
                            i++;
                            // i is both the row count and the parameter suffix, so it resets to 0
                            // together with the cleared parameters. For example, 1203 values run
                            // two full batches of 500 and leave i = 203.
                            if (i >= insertSize)
                            {
                                var addedElements = command.ExecuteNonQuery();
                                if (insertSize != addedElements)
                                {
                                    throw new Exception($"Problem z dodawaniem elementów indywidualizacji dla pozycji koszyka. Powinno się dodać {insertSize} elementów a dodało się: {addedElements}");
                                }
                                i = 0;
                                command.Parameters.Clear();
                            }
                        }


                    }
                    // i == 0 here means the total was an exact multiple of 500, or there were no
                    // values, so nothing is left to insert.
                    if (i == 0)
                    {
                        return;
                    }
                    // For a remainder such as 203, the text is rebuilt for exactly 203 tuples to
                    // match the parameters @...0 through @...202 bound since the last reset.
                    command.CommandText = GetIsertQuery(i);
                    var allAddedElements = command.ExecuteNonQuery();
                    if (i != allAddedElements)
                    {
                        throw new Exception($"Problem z dodawaniem elementów indywidualizacji dla pozycji koszyka. Powinno się dodać {i} elementów a dodało się: {allAddedElements}");
                    }

                }
            }
        }

        /// <summary>
        /// The SQL casts Id to bigint so that the (long) unboxing below matches the returned type,
        /// because unboxing an int as long throws. The set feeds the filter in
        /// GetIndividualizedBasketItems.
        /// </summary>
        HashSet<long> GetIndividualizationIds()
        {
            var result = new HashSet<long>();
            string sql = "select Id = cast(Id as bigint) from Indywidualizacja";
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            long id = (long)reader["Id"];
                            result.Add(id);
                        }
                    }
                }
            }
            return result;
        }

        public class IndividulizationHelper
        {
            public long Id { get; set; }
            public string RodzajKontrolki { get; set; }
            public string SposobIndywidualizacji { get; set; }
        }


        /// <summary>
        /// Reads each KoszykPozycje row with a non-null Indywidualizacja and parses its JSV array
        /// of id/value pairs. It keeps only pairs whose id exists in Indywidualizacja and, per
        /// basket item, at most one pair per id.
        /// </summary>
        List<BasketItemIndividualizationHelper> GetIndividualizedBasketItems()
        {
            var individulizationIds = GetIndividualizationIds();
            string sql = "select BasketItemId = Id, Individualization=Indywidualizacja from KoszykPozycje where Indywidualizacja is not null";
            var result = new List<BasketItemIndividualizationHelper>();
            using (SqlConnection connection = new SqlConnection(_connectionstring))
            {
                connection.Open();
                using (SqlCommand command = new SqlCommand(sql, connection))
                {
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // The unboxing cast requires KoszykPozycje.Id to come back as bigint.
                            long basketItemId = (long)reader["BasketItemId"];
                            string individualization = (string)reader["Individualization"];

                            var serializer = new ServiceStack.Text.Jsv.JsvSerializer<IndividualizationValueHelper[]>();
                            var parsedIndividualizationValue = serializer.DeserializeFromString(individualization);
                            // The int IndywidualizacjaID widens to long for the lookup in the
                            // HashSet<long>.
                            var individualizationValues = parsedIndividualizationValue.Where(x => individulizationIds.Contains(x.IndywidualizacjaID)).ToArray();
                            //ustawiamy indywidualizacje tylko jeżeli mamy coś do zmapowania
                            if (!DataHelper.IsNullorDBNull(individualizationValues))
                            {  //jak jest kilka to ustawnime tylko pierwszy element
                                // For example, pairs (3,"a"), (3,"b"), (5,"c") reduce to (3,"a")
                                // and (5,"c").
                                var individualizationDistict = new Dictionary<int, IndividualizationValueHelper>();
                                foreach (var entity in individualizationValues)
                                {
                                    if (!individualizationDistict.ContainsKey(entity.IndywidualizacjaID))
                                    {
                                        individualizationDistict.Add(entity.IndywidualizacjaID, entity);
                                    }
                                }
                                result.Add(new BasketItemIndividualizationHelper
                                {
                                    BasketItemId = basketItemId,
                                    Individualization = individualizationDistict.Values.ToArray()
                                });


                            }
                        }
                    }
                }
            }
            return result;
        }
        

            /// <summary>
            /// Carries one basket item's filtered pairs from GetIndividualizedBasketItems to
            /// AddBasketItemIndividualizations.
            /// </summary>
            private class BasketItemIndividualizationHelper
            {
                public long BasketItemId { get; set; }
                public IndividualizationValueHelper[] Individualization { get; set; }
            }
            /// <summary>
            /// Its property names are the keys the JSV deserializer matches in the stored column
            /// text.
            /// </summary>
            public class IndividualizationValueHelper
            {
                public string Wartosc { get; set; }
                public int IndywidualizacjaID { get; set; }

                /// <summary>
                /// Two instances are equal when both the value text and the id match.
                /// </summary>
                public bool Equals(IndividualizationValueHelper x, IndividualizationValueHelper y)
                {
                    return x.Wartosc == y.Wartosc && x.IndywidualizacjaID == y.IndywidualizacjaID;
                }


        }
    }
}
