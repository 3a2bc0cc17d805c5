/*
 * Adds the NipWyszukiwarka field to the required fields of every registration form control.
 * FindAndUpdateRegisterFormControls reads each matching TrescKolumna row, deserializes its JSV
 * parameter dictionary, appends the field to the PolaWymagane list and writes the dictionary back
 * through UpdateControlDynamicParameters. Each update opens its own connection while the reader
 * stays open on the first one. The passed IQueryWrapper is not used, and no transaction spans the
 * rows.
 */
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_011 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Read when the instance is created, so a missing MainConnectionString entry fails at
        /// construction.
        /// </summary>
        string _connectionstring = ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;

        public void Uruchom(IQueryWrapper dbContext)
        {
            FindAndUpdateRegisterFormControls();
        }

        private void FindAndUpdateRegisterFormControls()
        {
            // Matches rows whose TypWlasciwy contains this type-name text anywhere.
            var query = $@"SELECT Id, ParametryDynamiczne FROM TrescKolumna where TypWlasciwy like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Rejestracja, EvroTec.Hurt.Web.Site2%'";

            using (var connection = new SqlConnection(_connectionstring))
            {
                connection.Open();

                using (var command = new SqlCommand(query, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            long id = long.Parse(reader["Id"].ToString());

                            var controlParametersString = reader["ParametryDynamiczne"]?.ToString();
                            // Rows with empty parameters are left unchanged.
                            if (!string.IsNullOrEmpty(controlParametersString))
                            {
                                var serializer = new JsvSerializer<Dictionary<string, object>>();
                                var controlParameters = serializer.DeserializeFromString(controlParametersString);

                                // An empty dictionary is also skipped, so PolaWymagane is not
                                // created for such controls.
                                if (controlParameters.Count == 0)
                                    continue;

                                // When PolaWymagane is absent, the list stays empty and the saved
                                // value holds only NipWyszukiwarka.
                                List<PoleFormularzaRejestracyjnego> requiredFields = new List<PoleFormularzaRejestracyjnego>();

                                string requiredFieldsKey = "PolaWymagane";

                                if (controlParameters.TryGetValue(requiredFieldsKey, out object requiredFieldsObject))
                                {
                                    requiredFields = (new JsvSerializer<List<PoleFormularzaRejestracyjnego>>()).DeserializeFromString(requiredFieldsObject.ToString());
                                }

                                // Added without a check, so a control that already requires it
                                // ends with the value twice.
                                requiredFields.Add(PoleFormularzaRejestracyjnego.NipWyszukiwarka);

                                // Stored as an array, which the serializer writes into the same
                                // dictionary string.
                                controlParameters[requiredFieldsKey] = requiredFields.ToArray();

                                string updatedControlParametersString = serializer.SerializeToString(controlParameters);

                                UpdateControlDynamicParameters(id, updatedControlParametersString);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one row per call with its own connection, so a failure leaves rows handled
        /// earlier already updated.
        /// </summary>
        private void UpdateControlDynamicParameters(long id, string dynamicParametersString)
        {
            string update_query = $@"UPDATE TrescKolumna SET ParametryDynamiczne = @DynamicParameters WHERE Id = @Id";
            using (var connection = new SqlConnection(_connectionstring))
            {
                connection.Open();

                using (var command = new SqlCommand(update_query, connection))
                {
                    command.Parameters.Add("@DynamicParameters", dynamicParametersString);
                    command.Parameters.Add("@Id", id);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
