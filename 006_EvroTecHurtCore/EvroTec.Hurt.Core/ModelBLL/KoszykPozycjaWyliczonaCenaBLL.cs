using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Pozycja koszyka z produktem, którego cenę wyliczył moduł (np. gratis z modułu gratisów).
    /// </summary>
    public class KoszykPozycjaWyliczonaCenaBLL : KoszykPozycje
    {
        public KoszykPozycjaWyliczonaCenaBLL(KoszykPozycje pozycja, IProduktKlienta produktZWyliczonaCena) : base(pozycja)
        {
            Produkt = (ProduktKlienta)produktZWyliczonaCena;
        }
    }
}
