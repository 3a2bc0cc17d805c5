/*
 * Copies each client's role list into a single role in the Klient table. GetClientRoles reads
 * every client's Id and JSV-serialized role list. GenerateClientsRole then asks GetRoleForClient
 * to pick one role per client and drops clients that get RoleType.Default. UpdateRoles writes the
 * chosen role's enum name into Role2. All reads and writes use their own SqlConnection built from
 * MainConnectionString, so the passed IQueryWrapper is not involved and no transaction spans the
 * updates.
 */
using ServiceStack.Text;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_006 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Read when the instance is created, so a missing MainConnectionString entry fails at
        /// construction, before Uruchom runs.
        /// </summary>
        private string _connectionstring = ConfigurationManager.ConnectionStrings["MainConnectionString"].ConnectionString;
        private string selectRolesQuery = "select Id, Role from Klient";

        public void Uruchom(IQueryWrapper dbContext)
        {
            // Nothing is written when no client has a non-empty Role value.
            var rolesList = GetClientRoles();

            if (rolesList.IsNullOrEmpty())
                return;


            var clientsWithRoles = GenerateClientsRole(rolesList);

            if (clientsWithRoles.IsNullOrEmpty())
                return;

            UpdateRoles(clientsWithRoles);
        }

        /// <summary>
        /// Keeps only clients whose best role is not Default, so clients with none of the three
        /// recognised roles keep their current Role2.
        /// </summary>
        private List<(long, RoleType)> GenerateClientsRole(List<(long, List<RoleType>)> allRoles)
        {
            var clientsWithRoles = new List<(long, RoleType)>();

            foreach (var client in allRoles)
            {
                var clientRole = GetRoleForClient(client);

                if (clientRole != RoleType.Default)
                    clientsWithRoles.Add((client.Item1, clientRole));
            }

            return clientsWithRoles;
        }

        /// <summary>
        /// Picks by fixed priority Admin, then Pracownik, then Roler, whatever the list order; for
        /// example [Roler, Admin] yields Admin and [Pracownik, Roler] yields Pracownik.
        /// </summary>
        private RoleType GetRoleForClient((long, List<RoleType>) clientRoles)
        {
            if (clientRoles.Item2.Contains(RoleType.Admin))
                return RoleType.Admin;

            if (clientRoles.Item2.Contains(RoleType.Pracownik))
                return RoleType.Pracownik;

            if (clientRoles.Item2.Contains(RoleType.Roler))
                return RoleType.Roler;

            return RoleType.Default;
        }

        /// <summary>
        /// Reuses one command for every client, and stops at the first failing row; rows updated
        /// before it stay changed.
        /// </summary>
        private void UpdateRoles(List<(long, RoleType)> roles)
        {
            var update_query = "UPDATE Klient SET Role2 = @Value WHERE Id = @Id";
            using (SqlConnection connection1 = new SqlConnection(_connectionstring))
            {
                connection1.Open();

                using (SqlCommand command = new SqlCommand(update_query, connection1))
                {
                    foreach (var roleWithClient in roles)
                    {
                        // Stores the enum name as text, for example "Admin", not its numeric
                        // value.
                        command.Parameters.Add("@Value", roleWithClient.Item2.ToString());
                        command.Parameters.Add("@Id", roleWithClient.Item1);

                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // Rethrows with the role and client id in the message so the failing
                            // row can be found.
                            throw new Exception($"Problem z aktualizacja Klienta. Próba ustawienia wartości: {roleWithClient.Item2} dla klienta o id: {roleWithClient.Item1}");
                        }
                        finally
                        {
                            // Clearing in finally lets the next iteration add @Value and @Id again
                            // under the same names, even after an error.
                            command.Parameters.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rows whose Role is null or empty are left out, so those clients never reach the update.
        /// </summary>
        private List<(long, List<RoleType>)> GetClientRoles()
        {
            List<(long, List<RoleType>)> results = new List<(long, List<RoleType>)>();


            JsvSerializer<List<RoleType>> _serializer = new JsvSerializer<List<RoleType>>();

            using (var connection = new SqlConnection(_connectionstring))
            {
                connection.Open();

                using (var command = new SqlCommand(selectRolesQuery, connection))
                {
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Id is parsed through its text form, so any integer column type that
                            // fits in a long is accepted.
                            long id = long.Parse(reader["Id"].ToString());

                            var roleString = reader["Role"]?.ToString();
                            if (!string.IsNullOrEmpty(roleString))
                            {
                                var roles = _serializer.DeserializeFromString(roleString);

                                results.Add((id, roles));
                            }
                        }
                    }
                }
            }

            return results;
        }
    }
}
