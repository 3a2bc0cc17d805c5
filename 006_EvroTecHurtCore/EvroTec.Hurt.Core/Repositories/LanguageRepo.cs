/*
 * Lists languages from the Jezyk table in Id order and inserts new ones. After an insert, the
 * database-assigned Id is copied back into the passed DTO.
 */
using System.Collections.Generic;
using System.Data;
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Model.Contracts.DTOs;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.Repositories
{
    /// <summary>
    /// Języki z tabeli Jezyk (Id, Symbol, Nazwa, Kultura).
    /// </summary>
    public class LanguageRepo : ILanguageRepo
    {
        private readonly IDbConnection polaczenie;

        public LanguageRepo(IDbConnection polaczenie)
        {
            this.polaczenie = polaczenie;
        }

        public IEnumerable<LanguageDto> GetAll()
        {
            // The aliases map Nazwa and Kultura onto the Name and Culture properties.
            return polaczenie.SqlList<LanguageDto>("SELECT Id, Symbol, Nazwa AS Name, Kultura AS Culture FROM Jezyk ORDER BY Id");
        }

        public void Create(LanguageDto language)
        {
            // Id is left out, so the database assigns it.
            polaczenie.ExecuteSql("INSERT INTO Jezyk (Symbol, Nazwa, Kultura) VALUES (@symbol, @nazwa, @kultura)",
                new { symbol = language.Symbol, nazwa = language.Name, kultura = language.Culture });
            // last_insert_rowid() is SQLite's rowid of the most recent insert on this connection.
            // It has to run on the same connection right after the INSERT to return this
            // language's Id.
            language.Id = polaczenie.SqlScalar<int>("SELECT last_insert_rowid()");
        }
    }
}
