/*
 * Keeps the point ledger of clients in PunktyWpisy. A client's balance is never stored; it is
 * always computed as the sum of that client's entries. Create inserts entries, GetPointsSum adds
 * them up, and Delete removes entries older than a date, so deleting old rows changes later
 * balances.
 */
using System;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Point;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.Providers.Point
{
    /// <summary>
    /// Wpisy punktów klientów w tabeli PunktyWpisy (dodatnie - naliczenia, ujemne - wydane punkty).
    /// </summary>
    public class PointEntryProvider : IPointEntryProvider
    {
        private readonly IDaneDostep daneDostep;

        public PointEntryProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public void Create(params PointEntryDto[] pointDto)
        {
            foreach (var wpis in pointDto)
            {
                // Each DTO becomes one INSERT, with its English property names mapped to the
                // Polish column parameters. An empty call inserts nothing, and a null array throws
                // NullReferenceException at the foreach.
                daneDostep.DbORM.ExecuteSql(
                    "INSERT INTO PunktyWpisy (KlientId, Punkty, Data, Autor, Opis, DokumentId, DodanyRecznie) VALUES (@KlientId, @Punkty, @Data, @Autor, @Opis, @DokumentId, @DodanyRecznie)",
                    new { KlientId = wpis.ClientId, Punkty = wpis.PointsCount, Data = wpis.Date, Autor = wpis.Author, Opis = wpis.Description, DokumentId = wpis.DocumentId, DodanyRecznie = wpis.IsManualAdded });
            }
        }

        /// <summary> Saldo punktów klienta: suma wszystkich jego wpisów. </summary>
        public decimal GetPointsSum(long clientId, ClientLightDto requestingClient)
        {
            // COALESCE turns the NULL that SUM returns for a client with no entries into 0. With
            // entries of +100 and -30, the result is 70.
            return daneDostep.DbORM.SqlScalar<decimal>("SELECT COALESCE(SUM(Punkty), 0) FROM PunktyWpisy WHERE KlientId = @clientId", new { clientId });
        }

        /// <summary> Usuwa wpisy z datą wcześniejszą niż podana. </summary>
        public void Delete(DateTime removePointsBeforeDate)
        {
            // The comparison is strict, so entries dated exactly at the given moment are kept.
            // Because balances are plain sums, removing an old +100 earning while a later -30
            // spend stays drops that client's sum from 70 to -30.
            daneDostep.DbORM.ExecuteSql("DELETE FROM PunktyWpisy WHERE Data < @removePointsBeforeDate", new { removePointsBeforeDate });
        }

        #region Niewołane przez zadania tego wydania

        PointEntryDto IPointEntryProvider.Get(int id, ClientLightDto requestingClient) => throw new NotSupportedException();
        PointEntryDto[] IPointEntryProvider.GetAllPointsForSpecifiedClientWithDocuments(long clientId, ClientLightDto requestingClient) => throw new NotSupportedException();
        bool IPointEntryProvider.CheckIfClientIsInPointsSystem(ClientLightDto requestingClient) => throw new NotSupportedException();
        void IPointEntryProvider.Delete(int id, ClientLightDto requestingClient) => throw new NotSupportedException();
        void IPointEntryProvider.DeleteAllClientPoints(long clientId, ClientLightDto requestingClient) => throw new NotSupportedException();
        void IPointEntryProvider.AssignClientsToPointsSystemAndDeleteInvalidPoints(ClientLightDto[] existingClients, ClientLightDto[] clientsToUpdate) => throw new NotSupportedException();
        void IPointEntryProvider.RecalculatePoints(int hoursToSubstractFromDocumentDateToFilter, CalculatePointsFromType[] countPointsFromTypes, DateTime documentsFrom, out KomunikatyLog logs) => throw new NotSupportedException();

        #endregion
    }
}
