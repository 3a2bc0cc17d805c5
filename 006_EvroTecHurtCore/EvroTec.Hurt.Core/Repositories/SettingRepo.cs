/*
 * Reads and writes platform settings in the Ustawienie table, where each setting is addressed by
 * its Symbol. GetAllSettings returns every row keyed by that symbol. CreateSetting and
 * UpdateSetting write the current and previous value together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Model.Contracts.DTOs.Setting;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Ustawienia platformy z tabeli Ustawienie: Id ustawienia to jego Symbol (nazwa pola konfiguracji), wartość w JSV,
    /// poprzednia wartość w PoprzedniaWartosc.
    /// </summary>
    public class SettingRepo : ISettingRepo
    {
        private readonly IDbConnection polaczenie;

        public SettingRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        public Dictionary<string, SettingDto> GetAllSettings()
        {
            // Symbol is aliased to Id, so the dictionary key is the symbol. Two rows with the same
            // Symbol would make ToDictionary throw.
            return polaczenie.SqlList<SettingDto>("SELECT Symbol AS Id, Wartosc AS Value, PoprzedniaWartosc AS PreviousValue FROM Ustawienie")
                .ToDictionary(x => x.Id);
        }

        public void CreateSetting(string id, string value, string previousValue)
        {
            // The single @id parameter fills both the Id and the Symbol columns, so a new row's Id
            // equals its symbol.
            polaczenie.ExecuteSql("INSERT INTO Ustawienie (Id, Symbol, Wartosc, PoprzedniaWartosc) VALUES (@id, @id, @value, @previousValue)",
                new { id, value, previousValue });
        }

        public void UpdateSetting(string id, string value, string previousValue)
        {
            // Rows are matched by Symbol. When no row has this symbol, the UPDATE affects nothing
            // and no error is raised.
            polaczenie.ExecuteSql("UPDATE Ustawienie SET Wartosc = @value, PoprzedniaWartosc = @previousValue WHERE Symbol = @id",
                new { id, value, previousValue });
        }

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Calling either of these through ISettingRepo throws NotSupportedException.
        /// </summary>
        void ISettingRepo.CreateSettings(string[] propertiesToAdd) => throw new NotSupportedException();
        void ISettingRepo.DeleteSettings(string[] propertiesToDelete) => throw new NotSupportedException();

        #endregion
    }
}
