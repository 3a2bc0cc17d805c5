/*
 * Options for a custom user notification: how the user may respond, whether it shows once or after
 * every login, and whether it is a separate page or a modal.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Notification
{
    public enum CustomUserNotificationResponseType
    {
        /// <summary>
        /// Per its label, NoResponse (0, the default) allows no answer and blocks the system.
        /// </summary>
        [FriendlyName("Brak możliwości odpowiedzi na komunikat (blokada systemu)")]
        NoResponse = 0,
        [FriendlyName("Pola checkbox - wielokrotny wybór")]
        Checkbox = 1,
        [FriendlyName("Pola radio - jednokrotny wybór")]
        Radio = 2,
        [FriendlyName("Pole tekstowe - wartość ręcznie wprowadzona przez użytkownika")]
        Textbox =3,
        [FriendlyName("Przyciski - jednokrotny wybór")]
        Button=4
    }

    public enum CustomUserNotificationShowCycle
    {
        [FriendlyName("Jednorazowy")]
        Once =0,
        [FriendlyName("Zawsze po zalogowaniu")]
        AlwaysAfterLogin =1
    }

    public enum CustomUserNotificationType
    {
        [FriendlyName("Oddzielna strona")]
        SeparatePage=0,
        [FriendlyName("Modal")]
        Modal=1
    }
}
