using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web
{
    /// <summary> Komunikat dla klienta; Wiadomosc może zawierać miejsca {0}, {1}... na Parametry (null, gdy ich brak). </summary>
    public class Komunikat
    {
        public Komunikat(string wiadomosc, KomunikatRodzaj rodzaj = KomunikatRodzaj.info, params object[] parametry)
        {
            Wiadomosc = wiadomosc;
            Rodzaj = rodzaj;
            Parametry = parametry != null && parametry.Length > 0 ? parametry : null;
        }

        public string Wiadomosc { get; set; }

        public KomunikatRodzaj Rodzaj { get; set; }

        public KomunikatAutor Autor { get; set; }

        public PokazywanieKomunikatu Pozycja { get; set; }

        public object[] Parametry { get; set; }

        /// <summary> Kolejność pokazywania komunikatu (mniejsza - wcześniej). </summary>
        public int Priorytet { get; set; }
    }
}
