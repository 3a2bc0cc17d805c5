/*
 * Moves addresses whose Id is below -10000000 into the range between -10000000 and 0, continuing
 * downward from the lowest Id already used there. Every listed column that refers to Adres.Id is
 * rewritten to match. In one transaction it reads the old Ids, gets the starting value, maps old
 * Ids to consecutive descending new Ids, and drops the KlientAdres foreign key so that Adres and
 * KlientAdres can be updated in separate statements. UpdateDbData then runs the updates in batches
 * of 1000 pairs, re-creates the key with ON DELETE CASCADE and commits, or rolls everything back
 * on error. When there are no old Ids, it returns before changing anything.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_000 : ISkryptAktualizujacy
    {
        /// <summary>
        /// With descending order, the old Id nearest to -10000000 gets the first new value: for
        /// -10000001 and -10000005, -10000001 is mapped first.
        /// </summary>
        private string _selectAddressId = "SELECT Id FROM Adres WHERE Id < -10000000 ORDER BY id DESC";
        /// <summary>
        /// Both bounds are exclusive. If the lowest Id in the range is -250, numbering starts at
        /// -251; if the range is empty, ISNULL gives 0 and numbering starts at -1.
        /// </summary>
        private string _selectLowestAddresIdFromRange = "SELECT CAST(ISNULL (Min(ID), 0) -1 AS INT) FROM Adres WHERE Id < 0 AND Id > -10000000";
        /// <summary>
        /// The IF EXISTS guard lets the drop run whether or not the key is present.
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
        /// WITH CHECK makes SQL Server check the existing KlientAdres rows against the renumbered
        /// Adres Ids when the key is added again.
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
            using (var transaction = dbContext.BeginTransaction())
            {
                List<long> oldAddresIds = GetAddressesIds(dbContext, transaction);
                // Returning here skips Commit. The using block disposes the transaction, and
                // nothing has been written yet.
                if (oldAddresIds.IsNullOrEmpty())
                    return;

                int newAddressIdInitialValue = dbContext.QueryHandler.ExecuteScalar<int>(_selectLowestAddresIdFromRange, transaction.DbTransaction);
                Dictionary<long, long> oldVsNewAddressId = GetNewIdsForAddresses(oldAddresIds, newAddressIdInitialValue);
                // The drop runs inside the transaction, so SQL Server's transactional DDL restores
                // the key if the later rollback happens.
                dbContext.QueryHandler.ExecuteNonQuery(_dropClientAddressConstraintSql, transaction.DbTransaction);

                // UpdateDbData owns the commit and rollback, so Uruchom does not call either one.
                UpdateDbData(oldVsNewAddressId, dbContext, transaction);
            }
        }

        private List<long> GetAddressesIds(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var addressesIds = new List<long>();
            dbContext.QueryHandler.ExecuteReader(_selectAddressId,
                        reader =>
                        {
                            if (reader.HasRows)
                            {
                                do
                                {
                                    // The unboxing cast requires Id to come back as a long (SQL
                                    // bigint); any other type throws InvalidCastException.
                                    long addressId = (long)reader["Id"];
                                    addressesIds.Add(addressId);
                                }
                                while (reader.Read());
                            }
                        }, transaction.DbTransaction);

            return addressesIds;
        }

        /// <summary>
        /// Maps each old Id, in list order, to a value one lower than the previous one: with start
        /// -251, [-10000001, -10000005] becomes {-10000001: -251, -10000005: -252}.
        /// </summary>
        private Dictionary<long, long> GetNewIdsForAddresses(List<long> addressesIds, int newAddressIdInitialValue)
        {
            var oldVsNewAddressId = new Dictionary<long, long>();
            int nextValue = newAddressIdInitialValue;
            foreach (var oldAddressVsNewId in addressesIds)
            {
                oldVsNewAddressId.Add(oldAddressVsNewId, nextValue);
                nextValue--;
            }

            return oldVsNewAddressId;
        }

        private void UpdateDbData(Dictionary<long, long> oldVsNewAddressId, IQueryWrapper dbContext, ITransactionManager transaction)
        {
            // {0} is the new Id and {1} is the old Id. Each pair expands to eight statements,
            // which update Adres itself and seven referencing columns.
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
            int batchRetrivedCounter = 0;
            int batchLimit = 1000;
            bool isBatchFull = true;

            try
            {
                do
                {
                    // Paging relies on Skip/Take over the same dictionary enumeration on each
                    // pass. For 2500 pairs, the batches hold 1000, 1000 and 500 pairs, and the
                    // short last batch ends the loop.
                    var batchSet = oldVsNewAddressId.Skip(batchRetrivedCounter).Take(batchLimit).ToDictionary(x => x.Key, x => x.Value);
                    isBatchFull = batchSet.Count() == batchLimit;

                    // All statements for a batch are joined into one command, so a batch of 1000
                    // pairs sends 8000 UPDATEs in one round trip.
                    string updateCommand = string.Join(" ", batchSet.Select(x => string.Format(updateQueryTemplate, x.Value, x.Key)));
                    dbContext.QueryHandler.ExecuteNonQuery(updateCommand, transaction.DbTransaction);

                    batchRetrivedCounter += batchLimit;
                }
                while (isBatchFull);

                // The foreign key is re-created only after every batch has run, inside the same
                // transaction as the drop.
                dbContext.QueryHandler.ExecuteNonQuery(_createClientAddressConstraintSql, transaction.DbTransaction);

                transaction.Commit();
            }
            catch
            {
                // The rollback also undoes the constraint drop, and the rethrow passes the error
                // on to the caller.
                transaction.Rollback();
                throw;
            }
        }
    }
}
