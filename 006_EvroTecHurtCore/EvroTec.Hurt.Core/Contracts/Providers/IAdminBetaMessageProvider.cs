/*
 * Contract for the admin email message history: a filtered, ordered table for a client, a builder
 * that applies the table filter model to an IFilterEmailMessageDb, and a single EmailMessageDto
 * fetched by message id for preview, which unlike the table call takes no IKlient.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.EmailMessage;
using EvroTec.Hurt.Model.Contracts.DTOs.EmailMessage;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IAdminBetaMessageProvider
{
    AdminBetaObjectTable<AdminBetaEmailMessageTableModel> GetFilteredAndOrderedMessageHistoryAdminTable(
        AdminBetaEmailMessageTableFilter tableFilterModel, IKlient client);

    IFilterEmailMessageDb BuildMessageHistoryTableFilter(IFilterEmailMessageDb filterAction,
        AdminBetaEmailMessageTableFilter tableFilterModel);

    EmailMessageDto GetMessageForPreview(long messageId);
}
