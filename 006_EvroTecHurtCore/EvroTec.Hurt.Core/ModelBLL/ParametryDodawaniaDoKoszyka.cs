using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Parametry dodawania produktu do koszyka na liście produktów: ilość minimalna, krok ilości, jednostki, pozycja koszyka z tym produktem.
    /// </summary>
    public class ParametryDodawaniaDoKoszyka
    {
        public ParametryDodawaniaDoKoszyka(ParametryDodawaniaDoKoszyka wzor)
        {
            ProduktId = wzor.ProduktId;
            IloscMinimalna = wzor.IloscMinimalna;
            Krok = wzor.Krok;
            PokazujJednostki = wzor.PokazujJednostki;
            ProduktIndywidualizowany = wzor.ProduktIndywidualizowany;
            PozycjaKoszyka = wzor.PozycjaKoszyka;
        }

        public ParametryDodawaniaDoKoszyka(IProduktBazowy produkt, IConfigBLL konfiguracja)
        {
            ProduktId = produkt.Id;
            IloscMinimalna = produkt.IloscMinimalna;
            Krok = 1;
            PokazujJednostki = !konfiguracja.UkryjJednostkiMiary;
        }

        public long ProduktId { get; set; }

        public decimal IloscMinimalna { get; set; }

        /// <summary> O ile zmienia się ilość przy dodawaniu (opakowanie zbiorcze, gdy wymagane). </summary>
        public decimal Krok { get; set; }

        public bool PokazujJednostki { get; set; }

        public bool ProduktIndywidualizowany { get; set; }

        /// <summary> Pozycja koszyka z tym produktem, gdy produkt już jest w koszyku. </summary>
        public KoszykPozycje PozycjaKoszyka { get; set; }

        /// <summary> Gdy produkt wymaga kupowania w opakowaniach zbiorczych, ilość zmienia się o opakowanie i nie może być mniejsza od niego. </summary>
        public void CheckRequiredOz(IProduktKlienta produkt)
        {
            if (!produkt.WymaganeOz || !produkt.OpZbiorczeIloscWOpakowaniu.HasValue)
            {
                return;
            }

            Krok = produkt.OpZbiorczeIloscWOpakowaniu.Value;
            if (IloscMinimalna < Krok)
            {
                IloscMinimalna = Krok;
            }
        }
    }
}
