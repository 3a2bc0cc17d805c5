/*
 * Declares mail template storage as an IGenericRepo keyed by string, with typed get and save of a
 * template and deletion of archived sent notifications. It also declares parsing a template for a
 * client into an EmailMessageDto, sending queued emails for a domain, and testing a mailbox.
 */
using EvroTec.Hurt.Core.Contracts.Repositories;
using EvroTec.Hurt.Core.Maile.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.EmailMessage;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface INotificationProvider : IGenericRepo<ISzablonMailaBaza, string>
    {
        #region repo

        IList<ISzablonMailaBaza> GetNotifications();
        /// <summary>
        /// T must implement ISzablonMailaBaza, and no other argument is taken, so the template is
        /// chosen by its type alone.
        /// </summary>
        T GetNotification<T>() where T : ISzablonMailaBaza;
        void SaveNotification<T>(T notificationToSave) where T : ISzablonMailaBaza;

        void DeleteArchiveSentNotifications();


        #endregion repo

        #region email utilities

        EmailMessageDto ParseNotifcationWithFakeDate(ISzablonMailaBaza mailTemplate, IKlient client, Model.Enums.TypyPowiadomienia whoSend);

        void SendEmailsFromQueue(string actualRunningDomain);
        /// <summary>
        /// Failure details come back through the errorMessage out parameter next to the bool
        /// result.
        /// </summary>
        bool TestMailbox(Model.Enums.TypyUstawieniaSkrzynek zJakiejSkrzynkiWyslac, out string errorMessage);

        #endregion email utilities
    }
}
