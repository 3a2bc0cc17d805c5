using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Koszyk czekający na akceptację klienta (subkonta) na danym poziomie szablonu akceptacji.
    /// </summary>
    public class AkceptacjaKoszykow
    {
        public long Id { get; set; }

        public long KoszykId { get; set; }

        public long KlientId { get; set; }

        public int SzablonAkceptacjiPoziomyId { get; set; }

        /// <summary> Id wyliczane z pary koszyk - klient akceptujący. </summary>
        public long WygenerujIdAkceptacji(long koszykId, long klientId)
        {
            return $"{koszykId}_{klientId}".WygenerujIDObiektuSHAWersjaLong();
        }
    }
}
