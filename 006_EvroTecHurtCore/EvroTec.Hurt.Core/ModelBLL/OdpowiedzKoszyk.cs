using System.Collections.Generic;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Odpowiedź logiki koszyka na dodanie lub zmianę pozycji: komunikaty i aktualne ilości produktów w koszyku.
    /// </summary>
    public class OdpowiedzKoszyk
    {
        public List<OdpowiedzKoszykaDlaPozycji> Odpowiedzi { get; set; }

        public List<AktualneIlosci> Pozycje { get; set; }

        /// <summary> Czy komunikaty pokazać w oknie modalnym. </summary>
        public bool CzyModal { get; set; }
    }
}
