/*
 * Renumbers Adres rows whose Id is below -10000000 into the free part of the range between
 * -10000000 and 0, and rewrites every listed table that refers to them. Uruchom opens a
 * transaction and reads the ids to move. It takes the first free value below the current minimum
 * of the range and builds an old-to-new map. It then drops the KlientAdres foreign key and hands
 * the work to UpdateDbData, which runs batched UPDATE statements, recreates the key and commits,
 * or rolls back and rethrows. Every query runs on the same transaction.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using EvroTec.Hurt.Core.Contracts.Managers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_008 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Ordered descending, so the ids nearest -10000000 take the new values nearest zero.
        /// </summary>
        private string _selectAddressId = @"SELECT Id FROM Adres WHERE Id < -10000000 ORDER BY id DESC";
        /// <summary>
        /// Yields one below the lowest Id already in the range, or -1 when the range is empty; for
        /// example, with a minimum of -42 it returns -43.
        /// </summary>
        private string _selectLowestAddresIdFromRange = @"SELECT CAST(ISNULL (Min(ID), 0) -1 AS INT) FROM Adres WHERE Id < 0 AND Id > -10000000";
        /// <summary>
        /// The key is dropped while ids change, because Adres.Id and KlientAdres.AdresId are
        /// updated by separate statements. The IF EXISTS check keeps it from failing when the key
        /// is already gone.
        /// </summary>
        private string _dropClientAddressConstraintSql = @"IF EXISTS (
                                                                          SELECT *
                                                                          FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE
                                                                          WHERE TABLE_NAME = 'KlientAdres'
                                                                              AND CONSTRAINT_NAME = 'FK_KlientAdres_Adres'
                                                                      )
                                                                      BEGIN
                                                                          ALTER TABLE [dbo].[KlientAdres] DROP CONSTRAINT FK_KlientAdres_Adres    
                                                                      END";
        /// <summary>
        /// Recreated WITH CHECK, so SQL Server checks all existing KlientAdres rows against Adres
        /// when the key is added back.
        /// </summary>
        private string _createClientAddressConstraintSql = @"IF NOT EXISTS (
                                                                              SELECT *
                                                                              FROM INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE
                                                                              WHERE TABLE_NAME = 'KlientAdres'
                                                                                AND CONSTRAINT_NAME = 'FK_KlientAdres_Adres'
                                                                           )
                                                                           BEGIN
                                                                              ALTER TABLE [dbo].[KlientAdres]  WITH CHECK ADD  CONSTRAINT [FK_KlientAdres_Adres] FOREIGN KEY([AdresId])
	                                                                          REFERENCES [dbo].[Adres] ([Id])
	                                                                          ON DELETE CASCADE  
                                                                           END";

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var _transaction = dbContext.BeginTransaction())
            {
                var addressesIds = GetAddressesIds(dbContext, _transaction);
                // Returning here leaves without commit, but nothing has been written yet.
                if (addressesIds == null || !addressesIds.Any())
                    return;

                int newAddressIdInitialValue = dbContext.QueryHandler.ExecuteScalar<int>(_selectLowestAddresIdFromRange, _transaction.DbTransaction);

                // The map is built before the key is dropped, so the schema is changed only when
                // there is something to move.
                var oldVsNewAddressId = GetNewIdsForAddresses(addressesIds, newAddressIdInitialValue);
                dbContext.QueryHandler.ExecuteNonQuery(_dropClientAddressConstraintSql, _transaction.DbTransaction);

                UpdateDbData(oldVsNewAddressId, dbContext, _transaction);
            }
        }

        private List<long> GetAddressesIds(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var addressesIds = new List<long>();
            // The rows are read from within the callback, so the list is complete once
            // ExecuteReader returns.
            dbContext.QueryHandler.ExecuteReader(_selectAddressId, (reader) =>
            {
                if (reader.HasRows)
                {
                    do
                    {
                        long value = (long)reader["Id"];
                        addressesIds.Add(value);
                    } while (reader.Read());
                }
            }, transaction.DbTransaction);
            return addressesIds;
        }

        /// <summary>
        /// Assigns consecutive descending values in list order; with ids [-10000001, -10000002] and
        /// a start of -43, they map to -43 and -44.
        /// </summary>
        private Dictionary<long, long> GetNewIdsForAddresses(List<long> addressesIds, int newAddressIdInitialValue)
        {
            Dictionary<long, long> oldVsNewAddressId = new Dictionary<long, long>();

            int value = newAddressIdInitialValue;

            foreach (var id in addressesIds)
            {
                oldVsNewAddressId.Add(id, value);
                value--;
            }

            return oldVsNewAddressId;
        }

        private void UpdateDbData(Dictionary<long, long> oldVsNewAddressId, IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // In each statement {0} is the new id and {1} is the old one. The first statement
            // moves the Adres row itself, and the others update every listed table that refers to
            // it.
            string updateQueryTemplate = @"
                                            UPDATE Adres SET Id = {0} WHERE Id = {1};
                                            UPDATE Klient SET AdresIdGlowny = {0} WHERE AdresIdGlowny = {1};
                                            UPDATE Klient SET AdresIdDomyslny = {0} WHERE AdresIdDomyslny = {1};
                                            UPDATE CykliczneZamowienie SET IdAdresu = {0} WHERE IdAdresu = {1};
                                            UPDATE KlientAdres SET AdresId = {0} WHERE AdresId = {1};
                                            UPDATE Koszyk SET AdresId = {0} WHERE AdresId = {1};
                                            UPDATE Sklep SET AdresId = {0} WHERE AdresId = {1};
                                            UPDATE KlientAdresBlokady SET AdresId = {0} WHERE AdresId = {1};
                                         ";
            // Each batch holds up to 1000 addresses, so each command holds up to 8000 UPDATE
            // statements.
            int skip = 0;
            int take = 1000;
            bool hasItems = true;

            try
            {
                do
                {
                    var partialDictionary = oldVsNewAddressId.Skip(skip).Take(take).ToDictionary(x => x.Key, x => x.Value);
                    // The loop continues only after a full batch; with 2500 ids the batches are
                    // 1000, 1000 and 500, and it stops after the third.
                    hasItems = partialDictionary.Count == take;

                    // The values are formatted into the SQL text, not passed as parameters.
                    string updateQuery = string.Join(" ", partialDictionary.Select(x => string.Format(updateQueryTemplate, x.Value, x.Key)));

                    dbContext.QueryHandler.ExecuteNonQuery(updateQuery, transaction.DbTransaction);

                    skip += take;
                } while (hasItems);

                // Recreated only after all batches, so the new key is checked against the
                // renumbered ids.
                dbContext.QueryHandler.ExecuteNonQuery(_createClientAddressConstraintSql, transaction.DbTransaction);
                transaction.Commit();
            }
            catch
            {
                // Any failure in the batches, the key recreation or the commit undoes the
                // renumbering, including the dropped key, then rethrows.
                transaction.Rollback();
                throw;
            }
        }
    }
}
