/*
 * Declares storage of API call history: bulk add-or-update, ids counted as expired at a given
 * date, and removal by id.
 */
namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    using System;
    using EvroTec.Hurt.Model.Contracts.DTOs.Statistics;

    public interface IApiRequestCallHistoryRepo
    {
        void AddOrUpdateApiRequestCallHistories(ApiRequestCallHistoryDto[] apiRequestCallHistoriesDto);

        void RemoveApiRequestCallHistories(long[] apiRequestCallHistoryIds);

        long[] GetExpiredApiRequestCallHistoryIds(DateTime expiredDate);
    }
}
