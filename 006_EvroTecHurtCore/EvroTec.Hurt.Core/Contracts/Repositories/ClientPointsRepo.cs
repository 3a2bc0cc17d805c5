/*
 * Declares storage for client point records: read them per client, sum them, remove them for a
 * client and add a batch.
 */
using EvroTec.Hurt.Core.BLL;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IClientPointsRepo
    {
        /// <summary>
        /// parentClientId is nullable, so a caller may pass no parent.
        /// </summary>
        List<ClientPointsBll> GetPoints(long clientId, long? parentClientId, bool getAll);

        decimal Sum(long clientId);

        void Remove(long clientId);
        void Add(List<ClientPointsBll> pointsRecords);
    }
}
