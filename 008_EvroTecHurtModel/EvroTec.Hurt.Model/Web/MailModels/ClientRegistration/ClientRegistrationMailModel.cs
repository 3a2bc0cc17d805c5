/*
 * Registration mail data in which Name and Email each pair a translated label with an object
 * value, CustomFields maps ClientRegistrationFormControlField keys to such pairs, and the IP
 * address, referrer and CreatedAt are kept as strings.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web.MailModels.ClientRegistration
{
    public class ClientRegistrationFieldMailModel
    {
        public string TranslatedFriendlyName { get; set; }
        public object FieldValue { get; set; }
    }

    public class ClientRegistrationMailModel
    {
        public ClientRegistrationFieldMailModel Name { get; set; }
        public ClientRegistrationFieldMailModel Email { get; set; }
        public Dictionary<ClientRegistrationFormControlField, ClientRegistrationFieldMailModel> CustomFields { get; set; }
        public string IpAddress { get; set; }
        public string UrlReferrer { get; set; }
        public string CreatedAt { get; set; }
    }
}
