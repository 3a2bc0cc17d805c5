/*
 * Declares newsletter-campaign storage: create, full update, and updates of state or start date by
 * id. It resets campaigns to a default language after a language is removed, and deletes
 * campaigns. It reads one or many campaigns through a filter callback, lists campaigns to send,
 * and builds a filtered, ordered admin table with a row count.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.AdminBeta.Newsletter;
using EvroTec.Hurt.Model.Contracts.DTOs.Newsletter;
using EvroTec.Hurt.Model.Enums.Newsletter;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface INewsletterCampaignRepo
    {
        void CreateNewsletterCampaign(NewsletterCampaignDto newsletterCampaign);
        void UpdateNewsletterCampaignState(int newsletterCampaignId, NewsletterCampaignState newState);
        void UpdateNewsletterCampaign(NewsletterCampaignDto newsletterCampaign);
        /// <summary>
        /// Takes both the removed and the default language id, so the caller chooses the
        /// replacement language.
        /// </summary>
        void UpdateNewsletterCampaignLanguageToDefaultAfterLanguageRemove(int removedLanguageId, int defaultLanguageId);
        void Delete(int newsletterCampaignId);
        NewsletterCampaignDto GetNewsletterCampaign(Action<IFilterNewsletterCampaignDb> filter);
        NewsletterCampaignDto[] GetNewsletterCampaigns(Action<IFilterNewsletterCampaignDb> filter);
        NewsletterCampaignDto[] GetNewsletterCampaignsToSend();
        AdminBetaNewsletterCampaignTableModel[] GetFilteredAndOrderedNewsletterCampaignAdminTable(Action<IFilterNewsletterCampaignDb> filterAction, AdminBetaObjectTable<AdminBetaNewsletterCampaignTableModel> tableModel, AdminBetaNewsletterCampaignTableFilter tableFilterModel, out int allRowsCount);
        void UpdateNewsletterCampaignStartDate(int newsletterCampaignId, DateTime startDate);
    }
}
