/*
 * Declares point-entry operations: creating entries, reading one entry or a client's entries with
 * documents, summing points, deleting by id, cutoff date or client, and bulk client reassignment
 * and recalculation from documents.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Point;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers.Point
{
    public interface IPointEntryProvider
    {
        /// <summary>
        /// params lets a caller pass one entry, several, or an array; with no arguments the array
        /// is empty.
        /// </summary>
        void Create(params PointEntryDto[] pointDto);
        PointEntryDto Get(int id, ClientLightDto requestingClient);
        PointEntryDto[] GetAllPointsForSpecifiedClientWithDocuments(long clientId, ClientLightDto requestingClient);
        bool CheckIfClientIsInPointsSystem(ClientLightDto requestingClient);
        decimal GetPointsSum(long clientId, ClientLightDto requestingClient);
        void Delete(int id, ClientLightDto requestingClient);
        /// <summary>
        /// Overload picked by argument type: a DateTime selects this cutoff form, which takes no
        /// requesting client.
        /// </summary>
        void Delete(DateTime removePointsBeforeDate);
        void DeleteAllClientPoints(long clientId, ClientLightDto requestingClient);
        void AssignClientsToPointsSystemAndDeleteInvalidPoints(ClientLightDto[] existingClients, ClientLightDto[] clientsToUpdate);
        /// <summary>
        /// logs is an out parameter, so callers supply a variable that the method assigns before
        /// returning normally.
        /// </summary>
        void RecalculatePoints(int hoursToSubstractFromDocumentDateToFilter, CalculatePointsFromType[] countPointsFromTypes, DateTime documentsFrom, out KomunikatyLog logs);
    }
}
