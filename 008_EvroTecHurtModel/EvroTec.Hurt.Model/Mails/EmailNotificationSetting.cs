/*
 * Plain settable holder for one email notification setting: an id, a GrupaPowiadomienEnum group,
 * display texts, on and modifiable flags, and extra addresses kept together in one string.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Mails
{
    public class EmailNotificationSetting
    {
        public string Id { get; set; }
        public GrupaPowiadomienEnum Group { get; set; }
        public string FriendlyName { get; set; }
        public string FriendlyDescription { get; set; }
        public bool IsTurnedOn { get; set; }
        public bool CanBeModified { get; set; }

        public string AdditionalEmailAddresses { get; set; }
    }
}
