/*
 * Declares the filter criteria for the admin table of sent e-mail messages. Each property is one
 * criterion whose attributes set its label and editor. AdminBetaEmailMessageTableModel links its
 * columns to these properties through FilterPropertyName with nameof, so renames here surface
 * there at compile time.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.EmailMessage
{
    [FriendlyName("Wysłane wiadomości e-mail")]
    public class AdminBetaEmailMessageTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Tytuł")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string EmailTitle { get; set; }

        [FriendlyName("Odbiorca")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string To { get; set; }

        [FriendlyName("Nadawca")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string From { get; set; }

        [FriendlyName("Kopia BCC")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Bcc { get; set; }

        /// <summary>
        /// This is a single nullable DateTime edited as a date field, not a range string as in the
        /// document filter.
        /// </summary>
        [FriendlyName("Data wysłania")]
        [WymuszonyTypEdytora(TypEdytora.PoleDatowe)]
        public DateTime? CreationDate { get; set; }

        /// <summary>
        /// No column of the e-mail table model refers to ErrorOccurred.
        /// </summary>
        [FriendlyName("Wystąpił błąd podczas wysyłki")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ErrorOccurred { get; set; }

        [FriendlyName("Treść błędu")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ErrorMessage { get; set; }

        [FriendlyName("Wysłany")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Sent { get; set; }

        [FriendlyName("Przechwycony")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Sandbox { get; set; }

        [FriendlyName("Mail został otwarty")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Opened { get; set; }

        [FriendlyName("Załączniki")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string PlikiZalaczniki { get; set; }

        /// <summary>
        /// The only dictionary criterion in this filter. Its id is int? rather than the long? used
        /// by the document filter, and the model's NewsletterName column filters through it.
        /// </summary>
        [FriendlyName("Kampania newslettera")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/adminBeta/newsletterCampaign/dictionary")]
        public int? NewsletterId { get; set; }
    }
}
