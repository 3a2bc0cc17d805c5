using System.Collections.Generic;

namespace EvroTec.Hurt.Model
{
    public class SzablonLimitow
    {
        public int Id { get; set; }

        /// <summary> Id klienta, który utworzył szablon </summary>
        public long Tworca { get; set; }

        public List<LimityOfertDlaSzablonu> LimityNaOferte { get; set; }
    }
}
