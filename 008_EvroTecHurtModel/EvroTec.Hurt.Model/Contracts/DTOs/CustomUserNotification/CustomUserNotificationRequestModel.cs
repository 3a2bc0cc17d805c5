/*
 * Context for looking up notifications: a login flag, a language id, the site, the client and a
 * representative.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Site;

namespace EvroTec.Hurt.Model.Contracts.DTOs.CustomUserNotification
{
    public class CustomUserNotificationRequestModel
    {
        public bool IsLogged { get; set; }
        public int LanguageId { get; set; }
        public SiteDto Site { get; set; }
        public ClientLightDto Client { get; set; }
        public ClientLightDto Representative { get; set; }
    }
}
