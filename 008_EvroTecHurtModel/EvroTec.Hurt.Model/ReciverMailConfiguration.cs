/*
 * Holds the recipients of one notification email: the notification type, a Bcc string and the To
 * addresses. All three are get-only and set in the constructor, but the array is stored by
 * reference, so its elements can still change.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class ReciverMailConfiguration
    {
        public TypyPowiadomienia TypOdbiorcy { get; }
        public string Bcc { get; }
        public string[] DoKogoAdresy { get; }

        public ReciverMailConfiguration(TypyPowiadomienia typOdbiorcy, string bcc, string[] doKogoAdresy)
        {
            TypOdbiorcy = typOdbiorcy;
            Bcc = bcc;
            DoKogoAdresy = doKogoAdresy;
        }
    }
}
