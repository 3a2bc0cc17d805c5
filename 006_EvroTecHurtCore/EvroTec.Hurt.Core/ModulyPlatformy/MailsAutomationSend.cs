/*
 * Sends automatic notification mails inside a named lock. It fetches the notifications and keeps
 * only the active ones that supply their own sending provider, then asks each of those providers
 * to send. Each send's log entries are prefixed with the notification ID and merged into one
 * returned log. When one notification throws, the error is logged as a warning and the loop
 * continues with the next one. The parameterless constructor resolves the provider from the global
 * resolver, and the other constructor takes the provider directly.
 */
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;
using System;
using System.Linq;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    [ModulStandardowy]
    [FriendlyName(FriendlyName = "Wysyłanie maili automatycznych - moduł wymagany do wysłania maili")]
    public class MailsAutomationSend : ModulPlatformy, IWykonajModulZKomunikatami
    {
        INotificationProvider notifProvider;
        public MailsAutomationSend(INotificationProvider notifProvider)
        {
            this.notifProvider = notifProvider;
        }

        public MailsAutomationSend() : this(Model48.Dependency.Resolver.Resolve<INotificationProvider>())
        {
        }

        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            var logs = new KomunikatyLog();

            new EvroTec.Hurt.Helpers.NamedLocker<string>().RunWithLock(nameof(MailsAutomationSend), () =>
            {
                // ToArray materialises the filtered list once, so the count, the ID list and the
                // loop all see the same notifications.
                var notifications = notifProvider.GetNotifications().Where(x=>x.IsActive && x is Hurt.Mails.SendingProviders.IHasCustomSendingProvider).ToArray();

                logs.Info($"Pobrano: {notifications.Length} powiadomień do wysłania: {string.Join(", ", notifications.Select(x=>x.Id))}");

                foreach (var n in notifications)
                {
                    try
                    {
                        var sender = (n as Hurt.Mails.SendingProviders.IHasCustomSendingProvider).GetCustomSendingProvider();

                        logs.Info("Wysyłanie powiadomienia: " +n.Id);
                        sender.SendNotification(out IKomunikatyLog logi);

                        foreach (var l in logi)
                        {
                            // Entries are changed in place before being copied. For example,
                            // notification 12 with the message "text" becomes "12 - text".
                            l.Wiadomosc = n.Id + " - " + l.Wiadomosc;
                            logs.Add(l);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The failure goes to the returned log as a warning and to the error log
                        // with the full exception. The notification is not retried in this run.
                        logs.Warning("Błąd podczas wysyłania powiadomienia: " + n.Id + ": " + ex.Message + " - pomijam to powiadomienie");
                        Log.Error(ex);
                    }
                }
            });



            return logs;

        }
    }
}
