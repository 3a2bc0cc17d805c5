/*
 * Declares newsletter campaign operations: creating, updating, aborting and deleting campaigns,
 * managing email templates and resolving recipient clients. It also covers checking configuration,
 * building send plans, queuing campaign emails and sending them.
 */
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.EmailMessage;
using EvroTec.Hurt.Model.Contracts.DTOs.Newsletter;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers.Newsletter;

public interface INewsletterCampaignProvider
{
    void CreateNewsletterCampaign(NewsletterCampaignDto newsletterCampaign);

    void CreateNewsletterTemplate(bool isProductNewsletter, NewsletterCampaignEmailTemplate newsletterCampaignEmailTemplate);
    /// <summary>
    /// Unlike the client profile read, throwExceptionIfDoesNotExist defaults to false here.
    /// </summary>
    NewsletterCampaignDto GetNewsletterCampaign(int newsletterCampaignId, bool throwExceptionIfDoesNotExist = false);

    NewsletterCampaignEmailTemplate[] GetAllNewsletterEmailTemplates();

    Klient[] GetNewsletterCampaignClients(NewsletterCampaignDto newsletterCampaign, bool onlyValid = true);

    Dictionary<string, string> GetAllNewsletterCampaignClientsIdVsName();

    IProduktKlienta[] GetSampleProducts(ClientDto rerquestingClient, int languageId, int count = 10);

    string DefaultProductPhotoUrl { get; }

    /// <summary>
    /// Configuration problems come back as an array of message strings. checkForSend defaults to
    /// false.
    /// </summary>
    string[] CheckAndGetConfigurationErrors(NewsletterCampaignDto newsletterCampaign, int languageId, bool checkForSend = false);

    bool ToggleNewsletterParticipationStatus(long clientId);

    void UpdateNewsletterCampaign(int newsletterCampaignId, NewsletterCampaignDto newsletterCampaign);

    void AbortNewsletterCampaign(int newsletterCampaignId);

    /// <summary>
    /// Takes both the removed language id and the default language id.
    /// </summary>
    void EndNewsletterCampaignAfterLanguageRemove(int removedLanguageId,
        int defaultLanguageId);

    /// <summary>
    /// Takes a url string and a count of emails to take.
    /// </summary>
    void SendNewsletterCampaignEmails(string url,
        int howManyEmailsToTake);

    void Delete(int newsletterCampaignId);

    void DeleteCustomNewsletterMailTemplate(Guid templateId);

    bool CheckIfCustomTemplatesAreEnabled();

    void AddNewsletterCampaignEmailsToQueue(int newsletterCampaignId, EmailMessageDto[] emailMessages);

    /// <summary>
    /// Both send-plan queries take the same arguments, one for preview and one for confirming a
    /// send.
    /// </summary>
    NewsletterCampaignSendPlan GetNewsletterCampaignSendPlanForPreview(int newsletterCampaignId,
        int languageId);

    NewsletterCampaignSendPlan GetNewsletterCampaignSendPlanForConfirmToSend(int newsletterCampaignId,
        int languageId);

    string[] GetErrorForInvalidNewsletterConfiguration(int languageId);

    bool IsStatusToCancel(NewsletterCampaignDto newsletterCampaign);

    bool ShowControlForRequestingClient(ClientLightDto requestingClient);
    Dictionary<string, string> GetNewsletterCampaignsIdVsName();
    /// <summary>
    /// Looks up campaigns for any number of int ids, returned keyed by id.
    /// </summary>
    Dictionary<int, NewsletterCampaignDto> GetIdsVsNewsletterCampaigns(params int[] ids);
}
