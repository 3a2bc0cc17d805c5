/*
 * Contract for recording API request calls: single entries are added with an IEvrotecHelper,
 * arrays of entries go to the database, a buffer can be cleared, client limits checked and expired
 * history removed.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Statistics;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IApiRequestCallHistoryProvider
{
    public void AddApiRequestCallHistory(ApiRequestCallHistoryDto apiRequestCallHistoryDto,
        IEvrotecHelper evrotecHelper);

    public void AddApiRequestCallHistoryToDb(ApiRequestCallHistoryDto[] apiRequestCallHistoriesDto);

    public void ClearApiBuffer();

    public void CheckIfClientHasExceededLimit(IEvrotecHelper evrotecHelper, bool skipIfRequestNotFromApi = true);
    void RemoveExpiredApiRequestCallHistory();
}
