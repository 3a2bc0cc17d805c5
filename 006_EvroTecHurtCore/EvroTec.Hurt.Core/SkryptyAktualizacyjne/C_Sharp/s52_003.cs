/*
 * Converts two JSV array columns of KatalogSzablon into JSON. Each column is read against its own
 * enum element type. For each row, ConvertValuesFromJsvToJson strips the text Przedstawiciel and
 * Oddzial and collapses double commas. It then deserializes the value as an array of the enum and
 * writes it back serialized by Newtonsoft.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s52_003 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Calosc bazy danych
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(EvroTec.Hurt.Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            ConvertValuesFromJsvToJson<EvroTec.Hurt.Model.Enums.RoleType>("KatalogSzablon", "DostepnyDla");
            ConvertValuesFromJsvToJson<EvroTec.Hurt.Model.Enums.KatalogFormatZapisu>("KatalogSzablon", "DozwoloneFormatyWydruku");
        }

        private void ConvertValuesFromJsvToJson<T>(string table, string jsvColumn)
        {
            // Table and column names are joined into the SQL text. Values of three characters or
            // fewer are not read.
            var valuesFromJSvColumn = Calosc.DostepDane.DbORM.Dictionary<int, string>("SELECT Id  as Id, " + jsvColumn + "  FROM " + table + " WHERE " + jsvColumn + " IS NOT NULL AND LEN(" + jsvColumn + ") > 3");

            if (!valuesFromJSvColumn.Any())
            {
                return;
            }

            // A single serializer for T[] is reused for every row of the column.
            var jsvReader = new JsvSerializer<T[]>();

            foreach (var powiadomienie in valuesFromJSvColumn)
            {
                // Example: "[A,Oddzial,B]" becomes "[A,,B]" and then "[A,B]".
                var jsvCorrect = powiadomienie.Value.Replace("Przedstawiciel", "").Replace("Oddzial", "").Replace(",,", ",");

                var convertToJson = JsonConvert.SerializeObject(jsvReader.DeserializeFromString(jsvCorrect));

                Calosc.DostepDane.DbORM.ExecuteNonQuery($@"UPDATE {table}  SET {jsvColumn} = @json WHERE id = @id ", new { json = convertToJson, id = powiadomienie.Key });
            }
        }
    }
}
