/*
 * Fluent filter contract for newsletter campaigns: by ids, language id, name substring, a start
 * date range passed as text, or one or more campaign states.
 */
using EvroTec.Hurt.Model.Enums.Newsletter;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterNewsletterCampaignDb
    {
        IFilterNewsletterCampaignDb FilterByIds(params int[] ids);
        IFilterNewsletterCampaignDb FilterByLanguageId(int id);
        IFilterNewsletterCampaignDb FilterByNameContains(string name);
        IFilterNewsletterCampaignDb FilterByStartDateRange(string startDateRange);
        IFilterNewsletterCampaignDb FilterByStatus(params NewsletterCampaignState[] status);
    }
}
