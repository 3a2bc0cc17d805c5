/*
 * Builds the list of notification templates by creating one instance of every class that derives
 * from SzablonMailaBaza. Each instance is then filled from the administrator settings saved for
 * that class. Settings are loaded once into a dictionary keyed by class name, and each instance is
 * populated from its JSON with Json.NET. The private UstawieniePowiadomienia class only carries
 * the two columns read from the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.Maile;
using EvroTec.Hurt.Core.Maile.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.EmailMessage;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Helpers.Refleksja;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Szablony powiadomień: klasy dziedziczące po SzablonMailaBaza z ustawieniami zapisanymi przez administratora
    /// (tabela UstawieniePowiadomienia: Id = nazwa klasy szablonu, ParametryDynamiczne = wartości pól jako JSON).
    /// </summary>
    public class NotificationProvider : INotificationProvider
    {
        private readonly IDaneDostep daneDostep;

        public NotificationProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public IList<ISzablonMailaBaza> GetNotifications()
        {
            // ToDictionary throws ArgumentException if two rows share an Id, so Id values in the
            // table must be unique.
            var ustawienia = daneDostep.DbORM.SqlList<UstawieniePowiadomienia>("SELECT Id, ParametryDynamiczne FROM UstawieniePowiadomienia")
                .ToDictionary(x => x.Id, x => x.ParametryDynamiczne);
            var szablony = new List<ISzablonMailaBaza>();
            // Sorting by the short class name gives a stable list order, whatever order the types
            // were discovered in.
            foreach (var typ in PobierzInstancje.PobierzListeKlasDziedziczacychPo(typeof(SzablonMailaBaza)).OrderBy(x => x.Name))
            {
                // Activator.CreateInstance needs a public parameterless constructor on each
                // template class. The cast then throws InvalidCastException for a class that does
                // not implement ISzablonMailaBaza.
                var szablon = (ISzablonMailaBaza)Activator.CreateInstance(typ);
                // The key is the short type name, so two template classes with the same name in
                // different namespaces read the same settings row. A missing or blank setting
                // leaves the instance with its constructor defaults.
                if (ustawienia.TryGetValue(typ.Name, out string parametry) && !string.IsNullOrWhiteSpace(parametry))
                {
                    // PopulateObject sets only the properties named in the JSON and leaves all
                    // others as constructed.
                    JsonConvert.PopulateObject(parametry, szablon);
                }
                szablony.Add(szablon);
            }
            return szablony;
        }

        /// <summary>
        /// Row shape for the settings query: Id holds the template class name and
        /// ParametryDynamiczne holds the JSON.
        /// </summary>
        private class UstawieniePowiadomienia
        {
            public string Id { get; set; }

            public string ParametryDynamiczne { get; set; }
        }

        #region Niewołane przez zadania tego wydania

        T INotificationProvider.GetNotification<T>() => throw new NotSupportedException();
        void INotificationProvider.SaveNotification<T>(T notificationToSave) => throw new NotSupportedException();
        void INotificationProvider.DeleteArchiveSentNotifications() => throw new NotSupportedException();
        EmailMessageDto INotificationProvider.ParseNotifcationWithFakeDate(ISzablonMailaBaza mailTemplate, IKlient client, TypyPowiadomienia whoSend) => throw new NotSupportedException();
        void INotificationProvider.SendEmailsFromQueue(string actualRunningDomain) => throw new NotSupportedException();
        bool INotificationProvider.TestMailbox(TypyUstawieniaSkrzynek zJakiejSkrzynkiWyslac, out string errorMessage) => throw new NotSupportedException();

        #endregion
    }
}
