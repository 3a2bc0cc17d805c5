/*
 * Four enums describe a newsletter campaign: its content kind, who receives it, its lifecycle
 * state, and where replies go. All four start at 1, so 0 names no member in any of them.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Newsletter
{
    public enum NewsletterCampaignKind
    {
        [FriendlyName("Informacyjny")]
        Informative = 1,
        [FriendlyName("Z wybranymi produktami")]
        SpecifiedProducts = 2,
        [FriendlyName("Z produktami z wybranej cechy produktu")]
        ProductsWithFeature = 3
    }


    public enum NewsletterCampaignReceiversType
    {
        [FriendlyName("Wybrani klienci")]
        SpecifiedClients=1,
        [FriendlyName("Klienci z wybranej kategorii klienta")]
        ClientsWithCategory =2,
        [FriendlyName("Wszyscy klienci zapisani do newslettera")]
        ClientsAssignedToNewsletter=3,
    }


    /// <summary>
    /// The states read as a lifecycle from Draft through planned sending and sending to Finished,
    /// with Aborted as the interrupted end.
    /// </summary>
    public enum NewsletterCampaignState
    {
        [FriendlyName("Szkic")]
        Draft = 1,
        [FriendlyName("Zaplanowana do wysłania")]
        PlanToSend = 2,
        [FriendlyName("Wysyłana")]
        SendInProgress = 3,
        [FriendlyName("Zakończona")]
        Finished = 4,
        [FriendlyName("Przerwana")]
        Aborted = 5
    }

    public enum NewsletterResponseReceiverType
    {
        [FriendlyName("Do opiekuna")]
        Supervisor = 1,
        [FriendlyName("Do przedstawiciela")]
        Representative = 2,
        [FriendlyName("Do drugiego opiekuna")]
        SecondSupervisor = 3,
        /// <summary>
        /// ManualEnteredEmailAddress sends replies to an address typed in by hand instead of to a
        /// supervisor or representative.
        /// </summary>
        [FriendlyName("Na ręcznie wpisany adres e-mail")]
        ManualEnteredEmailAddress = 4
    }
}
