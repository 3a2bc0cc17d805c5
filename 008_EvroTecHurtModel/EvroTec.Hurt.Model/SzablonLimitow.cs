using System;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model
{
    public class SzablonLimitow
    {
        public int Id { get; set; }

        /// <summary> Id klienta, który utworzył szablon </summary>
        public long Tworca { get; set; }

        /// <summary> Kwota limitu zamówień w okresie </summary>
        public decimal Wartosc { get; set; }

        /// <summary> Długość okresu limitu w miesiącach, liczona od OdKiedy (0: bez okresów) </summary>
        public int IloscMiesiecy { get; set; }

        public DateTime? OdKiedy { get; set; }

        /// <summary> Czy limit liczony jest od wartości netto, czy brutto </summary>
        public TypCeny TypCeny { get; set; }

        public List<LimityOfertDlaSzablonu> LimityNaOferte { get; set; }
    }
}
