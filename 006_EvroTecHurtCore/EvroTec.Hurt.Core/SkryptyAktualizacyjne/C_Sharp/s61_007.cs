/*
 * Rewrites client profile values that are stored as plain text into JSON, in ProfilKlienta and
 * then in ClientDefaultProfile, within one transaction. Each value is test-deserialized as JSON
 * into the CLR type registered for its profile type. A value that fails is converted from text
 * with the invariant culture, serialized to JSON, and written back through an UPDATE built from a
 * string template. One record class serves both tables: ClientId keys per-client rows and
 * ForLoggedIn keys default rows, chosen by isDefault. Commit happens only after both tables are
 * processed.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Helpers.ClientProfile;
using EvroTec.Hurt.Helpers;
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using EvroTec.Hurt.Model.Contracts.DTOs.ClientProfile;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{ 
    public class s61_007 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Carries one profile row. ClientId is filled only for ProfilKlienta rows, and ForLoggedIn
        /// only for ClientDefaultProfile rows.
        /// </summary>
        class ClientProfileRecord
        {
            public long ClientId { get; set; }
            public TypUstawieniaKlienta ProfileType { get; set; }
            public string Additional { get; set; }
            public string ValueJSON { get; set; }
            public bool ForLoggedIn { get; set; }
        }

        /// <summary>
        /// Shared by the JSON test and the serialization. UnsafeRelaxedJsonEscaping writes
        /// non-ASCII letters and HTML-sensitive characters unescaped.
        /// </summary>
        private static readonly JsonSerializerOptions JsonSerializerOptions = new()
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                // The column order matters because CreateRecordFromReader reads by position: type,
                // extra value, value, and then the client id at index 3.
                string selectProfileCommand =
                    "SELECT TypUstawienia, Dodatkowe, Wartosc, KlientId FROM ProfilKlienta";
                // {0} is the value, {1} the type name, {2} the extra value and {3} the key.
                // UpdateProfile rewrites the {2} comparison when the extra value is null.
                string updateProfileCommand =
                    "UPDATE ProfilKlienta SET Wartosc = '{0}' WHERE TypUstawienia = '{1}' AND Dodatkowe = '{2}' AND KlientId = {3}";
                // Here index 3 is ForLoggedIn, read as a boolean.
                string selectDefaultClientProfileCommand =
                    "SELECT Type, Additional, Value, ForLoggedIn FROM ClientDefaultProfile";
                string updateDefaultClientProfileCommand =
                    "UPDATE ClientDefaultProfile SET Value = '{0}' WHERE Type = '{1}' AND Additional = '{2}' AND ForLoggedIn = {3}";

                // All rows of a table are read and filtered before any of them is updated.
                var clientProfilesToUpdate = GetProfilesToUpdate(dbContext, transaction, selectProfileCommand, false);
                foreach (var clientProfile in clientProfilesToUpdate)
                {
                    UpdateProfile(dbContext, clientProfile, transaction, updateProfileCommand, false);
                }

                var clientProfilesDefaultToUpdate = GetProfilesToUpdate(dbContext, transaction, selectDefaultClientProfileCommand, true);
                foreach (var clientProfile in clientProfilesDefaultToUpdate)
                {
                    UpdateProfile(dbContext, clientProfile, transaction, updateDefaultClientProfileCommand, true);
                }

                // Nothing is committed unless both tables finish without an exception.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Returns only the rows whose value needed conversion, as new records that carry the JSON
        /// value.
        /// </summary>
        private ClientProfileRecord[] GetProfilesToUpdate(IQueryWrapper dbContext, ITransactionManager transaction, string query, bool isDefault)
        {
            var allClientProfiles = ReadProfilesFromDatabase(dbContext, transaction, query, isDefault);
            var clientProfilesToUpdate = new List<ClientProfileRecord>();
            foreach (var clientProfile in allClientProfiles)
            {
                if (TryGetProfileToUpdate(clientProfile, out var updatedClientProfile))
                {
                    clientProfilesToUpdate.Add(updatedClientProfile);
                }
            }
            return clientProfilesToUpdate.ToArray();
        }

        /// <summary>
        /// The do/while reads the current row first and then advances with reader.Read until it
        /// returns false, so the callback consumes every row itself. HasRows guards against an
        /// empty result.
        /// </summary>
        private List<ClientProfileRecord> ReadProfilesFromDatabase(IQueryWrapper dbContext, ITransactionManager transaction, string query, bool isDefault)
        {
            var allProfiles = new List<ClientProfileRecord>();

            dbContext.QueryHandler.ExecuteReader(query, (reader) =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        var record = CreateRecordFromReader(reader, isDefault);
                        allProfiles.Add(record);
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);

            return allProfiles;
        }

        /// <summary>
        /// Column 0 must match a TypUstawieniaKlienta member name, or Enum.Parse throws. NULL in
        /// columns 1 and 2 becomes null.
        /// </summary>
        private ClientProfileRecord CreateRecordFromReader(IDataReader reader, bool isDefault)
        {
            var record = new ClientProfileRecord
            {
                ProfileType = (TypUstawieniaKlienta)Enum.Parse(typeof(TypUstawieniaKlienta), reader.GetString(0)),
                Additional = reader.IsDBNull(1) ? null : reader.GetString(1),
                ValueJSON = reader.IsDBNull(2) ? null : reader.GetString(2)
            };

            // Column 3 is read as a boolean or as an Int64, depending on which table is being
            // read.
            if (isDefault)
            {
                record.ForLoggedIn = reader.GetBoolean(3);
            }
            else
            {
                record.ClientId = reader.GetInt64(3);
            }

            return record;
        }

        /// <summary>
        /// Returns true and a replacement record only when the value is non-empty and not valid
        /// JSON for its type.
        /// </summary>
        private bool TryGetProfileToUpdate(ClientProfileRecord clientProfile, out ClientProfileRecord updatedRecord)
        {
            updatedRecord = null;

            if (string.IsNullOrEmpty(clientProfile.ValueJSON))
            {
                return false;
            }

            var type = ClientProfileHelper.ClientProfileTypesTypes[clientProfile.ProfileType];
            try
            {
                // The result is discarded; a successful parse just means the value is already
                // stored as JSON.
                JsonSerializer.Deserialize(clientProfile.ValueJSON, type, JsonSerializerOptions);
                return false;
            }
            catch (Exception)
            {
                // Handles the exception when the value is not in JSON format
                var convertedValue = Convert.ChangeType(clientProfile.ValueJSON, type, CultureInfo.InvariantCulture);

                // For a bool type, stored True fails as JSON but converts to true, so "true" is
                // written back. For a string type, abc becomes "\"abc\"". The key fields are
                // copied so the UPDATE can find the row.
                updatedRecord = new ClientProfileRecord
                {
                    ClientId = clientProfile.ClientId,
                    ProfileType = clientProfile.ProfileType,
                    Additional = clientProfile.Additional,
                    ForLoggedIn = clientProfile.ForLoggedIn,
                    ValueJSON = JsonSerializer.Serialize(convertedValue, type, JsonSerializerOptions)
                };

                return true;
            }
        }

        /// <summary>
        /// Builds and runs one UPDATE for a record, choosing the key column by isDefault.
        /// </summary>
        private void UpdateProfile(IQueryWrapper dbContext, ClientProfileRecord clientProfile, ITransactionManager transaction, string commandTemplate, bool isDefault)
        {
            // In SQL, = NULL never matches, so the comparison becomes IS NULL, giving for example
            // "AND Dodatkowe IS NULL AND KlientId = 7".
            if (clientProfile.Additional == null)
            {
                commandTemplate = commandTemplate.Replace("= '{2}'", "IS NULL");
            }
            // Single quotes are doubled in the value and the extra value. The enum is formatted by
            // its name, matching the text that was parsed from column 0. ForLoggedIn is written as
            // '1' or '0'.
            var updateCommand = isDefault
                ? string.Format(commandTemplate, clientProfile.ValueJSON?.Replace("'", "''"), clientProfile.ProfileType, clientProfile.Additional?.Replace("'", "''"), clientProfile.ForLoggedIn ? "'1'" : "'0'")
                : string.Format(commandTemplate, clientProfile.ValueJSON?.Replace("'", "''"), clientProfile.ProfileType, clientProfile.Additional?.Replace("'", "''"), clientProfile.ClientId);

            dbContext.QueryHandler.ExecuteNonQuery(updateCommand, transaction.DbTransaction);
        }
    }
}
