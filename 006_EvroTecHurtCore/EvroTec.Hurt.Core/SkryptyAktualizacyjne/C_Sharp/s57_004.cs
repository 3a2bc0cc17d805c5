/*
 * Adds two default display parameters to the stored settings of every content column whose type
 * name contains the offer list control type. GetOfferListControls reads the Id and JSV-encoded
 * ParametryDynamiczne of each matching dbo.TrescKolumna row into an array, which finishes the
 * whole read before any write starts. SetParameters then adds ShowReorderButton and ShowStatus
 * where they are missing. UpdateOfferListControls serializes each dictionary back to JSV and
 * issues one UPDATE per row, passing null as the transaction.
 */
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_004 : ISkryptAktualizujacy
    {
        /// <summary>
        /// The query wraps this in % wildcards, so any TypWlasciwy that merely contains this full
        /// name matches, for example a longer assembly-qualified name.
        /// </summary>
        private readonly string OfferListControlType = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.DocumentsList.OfferListControl";

        public void Uruchom(IQueryWrapper dbContext)
        {
            // The same serializer type reads and writes, so values stored as JSV dictionaries come
            // back out in that same format.
            var deserializer = new JsvSerializer<Dictionary<string, object>>();
            UpdateOfferListControls(dbContext, deserializer);
        }

        private void UpdateOfferListControls(IQueryWrapper dbContext, JsvSerializer<Dictionary<string, object>> jsvSerializer)
        {
            TrescScript[] offerListControls = GetOfferListControls(dbContext, jsvSerializer);

            foreach (TrescScript control in offerListControls)
            {
                Dictionary<string, object> updatedParameters = SetParameters(control);

                // Single quotes in the JSV text are doubled so the value stays inside the SQL
                // literal; a stored a'b is written as a''b. The integer Id is formatted in
                // directly.
                string updateCommand = string.Format("UPDATE dbo.TrescKolumna SET ParametryDynamiczne = '{0}'  WHERE Id = {1}", jsvSerializer.SerializeToString(updatedParameters).Replace("'", "''"), control.Id);
                dbContext.QueryHandler.ExecuteNonQuery(updateCommand, null);
            }
        }

        private TrescScript[] GetOfferListControls(IQueryWrapper dbContext, JsvSerializer<Dictionary<string, object>> jsvSerializer)
        {
            var columnControls = new List<TrescScript>();
            dbContext.QueryHandler.ExecuteReader($"SELECT Id, ParametryDynamiczne FROM dbo.TrescKolumna WHERE TypWlasciwy LIKE '%{OfferListControlType}%'",
                                                 reader =>
                                                 {
                                                     int id = (int)reader["Id"];
                                                     // A NULL or empty column leaves parametryKontrolki
                                                     // null, and SetParameters then starts from an empty
                                                     // dictionary.
                                                     string queryOldParams = reader["ParametryDynamiczne"]?.ToString();
                                                     Dictionary<string, object> parametryKontrolki = null;
                                                     if (!string.IsNullOrEmpty(queryOldParams))
                                                     {
                                                         parametryKontrolki = jsvSerializer.DeserializeFromString(queryOldParams);
                                                     }

                                                     var trescScript = new TrescScript
                                                     {
                                                         Id = id,
                                                         ParametryDynamiczne = parametryKontrolki
                                                     };
                                                     columnControls.Add(trescScript);
                                                 });

            return columnControls.ToArray();
        }

        private Dictionary<string, object> SetParameters(TrescScript control)
        {
            // The deserialized dictionary is changed in place and returned; only a row without
            // stored parameters gets a new one.
            Dictionary<string, object> parameters = control.ParametryDynamiczne ?? new Dictionary<string, object>();

            // Existing keys keep their current value, whatever it is, so a second run changes no
            // values even though every matching row is written again.
            if (!parameters.TryGetValue("ShowReorderButton", out _))
            {
                parameters.Add("ShowReorderButton", "True");
            }
            if (!parameters.TryGetValue("ShowStatus", out _))
            {
                parameters.Add("ShowStatus", "False");
            }

            return parameters;
        }

        /// <summary>
        /// Holds one TrescKolumna row between the read and the update.
        /// </summary>
        private class TrescScript
        {
            public int Id { get; set; }
            public Dictionary<string, object> ParametryDynamiczne { get; set; }
        }
    }
}
