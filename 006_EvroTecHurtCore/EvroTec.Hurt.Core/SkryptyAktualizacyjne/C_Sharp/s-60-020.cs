/*
 * Moves the fulfilling-warehouse flag from the MagazynRealizujacy column of the warehouse table
 * into the setting SymbolMagazynuRealizujacego. Uruchom first checks that the column still exists
 * and stops without writing if it does not. Otherwise it reads the flagged warehouse's symbol,
 * drops the column together with its default constraint, and stores the symbol as a setting.
 * Everything runs in one transaction, committed at the end or rolled back on any exception.
 */
namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using Newtonsoft.Json;
    using EvroTec.Hurt.Core.BLL.Interfejsy;
    using EvroTec.Hurt.Core.Contracts.Factories;
    using EvroTec.Hurt.Core.Contracts.Managers;
    using EvroTec.Hurt.Core.Contracts.Wrappers;
    using EvroTec.Hurt.Model.Contracts.DTOs.Setting;
    using EvroTec.Hurt.UnityDependencyResolver;
    using System;
    public class s60_020 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Resolved again on each access; it is read only once, to open the repository.
        /// </summary>
        private IRepoFactory RepoFactory => Resolver.Resolve<IRepoFactory>();

        public void Uruchom(IQueryWrapper dbContext)
        {
            using (var transaction = dbContext.BeginTransaction())
            {
                try
                {
                    // Returning here leaves the transaction uncommitted, which is harmless because
                    // nothing has been written yet; once the column is gone, a rerun stops here.
                    if (!SprawdzCzyTrzebaTworzycUstawienie(dbContext, transaction))
                    {
                        return;
                    }

                    StworzUstawienie_SymbolMagazynuRealizujacego_NaPodstawieDanychMagazynow(dbContext, transaction);

                    // Committed even when no symbol was found, so the column drop is kept in every
                    // case.
                    transaction.Commit();

                    return;
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        private bool SprawdzCzyTrzebaTworzycUstawienie(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            var checkIfColumnExistsQuery = @"SELECT CAST(CASE WHEN EXISTS (SELECT 1 FROM sys.columns WHERE Name = 'MagazynRealizujacy' AND Object_ID = OBJECT_ID('MAGAZYN')) THEN 1 ELSE 0 END AS bit);";
            return dbContext.QueryHandler.ExecuteScalar<bool>(checkIfColumnExistsQuery, transaction.DbTransaction);
        }

        private void StworzUstawienie_SymbolMagazynuRealizujacego_NaPodstawieDanychMagazynow(IQueryWrapper dbContext, ITransactionManager transaction)
        {
            using (var repo = RepoFactory.GetRepo())
            {
                // Pobranie SYMBOLU z bazy danych
                var getWarehouseSymbolOfFulfillingWarehouse = @"SELECT TOP(1) SYMBOL FROM MAGAZYN WHERE MagazynRealizujacy = 1";
                // Must run before the column is dropped below, since the drop removes the flag it
                // reads. With no flagged warehouse the result is null, and with several only one
                // symbol is taken.
                var symbol = dbContext.QueryHandler.ExecuteScalar<string>(getWarehouseSymbolOfFulfillingWarehouse, transaction.DbTransaction);

                // Usunięcie kolumny z bazy
                var removeWarehouseFulfillingColumnFromMagazynQuery = @"
                                DECLARE @c NVARCHAR(200);

                                -- usuń constraint jeśli istnieje
                                SELECT @c = dc.name
                                FROM sysobjects dc
                                WHERE dc.parent_obj = OBJECT_ID('dbo.Magazyn')
                                  AND dc.xtype = 'D'
                                  AND dc.name LIKE '%DF__Magazyn__Magazyn%';

                                IF @c IS NOT NULL
                                    EXEC('ALTER TABLE dbo.Magazyn DROP CONSTRAINT [' + @c + ']');

                                -- usuń kolumnę jeśli istnieje
                                IF EXISTS (
                                    SELECT 1
                                    FROM syscolumns
                                    WHERE id = OBJECT_ID('dbo.Magazyn')
                                      AND name = 'MagazynRealizujacy'
                                )
                                    ALTER TABLE dbo.Magazyn DROP COLUMN MagazynRealizujacy;
                                ";

                // SQL Server will not drop a column while a default constraint is bound to it. The
                // batch therefore first drops a default constraint on Magazyn whose name matches
                // the DF__Magazyn__Magazyn pattern, then drops the column only if it still exists.
                dbContext.QueryHandler.ExecuteNonQuery(removeWarehouseFulfillingColumnFromMagazynQuery, transaction.DbTransaction);

                if (string.IsNullOrWhiteSpace(symbol))
                {
                    return;
                }

                var settingKey = "SymbolMagazynuRealizujacego";

                var settingsResult = repo.Setting.GetAllSettings();

                // The symbol is stored inside double quotes, so warehouse MG1 becomes the setting
                // value "MG1".
                symbol = "\"" + symbol + "\"";
                // An existing setting is updated rather than created a second time.
                if (settingsResult.ContainsKey(settingKey))
                {
                    repo.Setting.UpdateSetting(settingKey, symbol, string.Empty);
                }
                else
                {
                    repo.Setting.CreateSetting(settingKey, symbol, string.Empty);
                }

                repo.SaveChanges();
            }
        }
    }
}
