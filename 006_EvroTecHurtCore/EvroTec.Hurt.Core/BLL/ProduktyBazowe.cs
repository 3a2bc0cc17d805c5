using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Produkty bazowe platformy: do koszyka trafia produkt, który jest w ofercie, nie jest abstrakcyjny (rodzina),
    /// ma jednostkę podstawową i cenę klienta (FlatCeny).
    /// </summary>
    public class ProduktyBazowe : IProduktyBazowe
    {
        public bool MoznaDodacDoKoszyka(IProduktKlienta produkt, out string komunikat, out bool prawdopodobnieProblemIndywidualizacji)
        {
            prawdopodobnieProblemIndywidualizacji = false;
            var produktKlienta = produkt as ProduktKlienta;
            komunikat = produkt == null || !produkt.Widoczny ? "Produkt niedostępny"
                : produktKlienta?.Abstrakcyjny == true ? "Produkt abstrakcyjny nie może być dodany do koszyka"
                : produkt.JednostkaPodstawowa == null ? "Produkt nie ma jednostki podstawowej"
                : produktKlienta != null && produktKlienta.FlatCeny == null ? "Brak ceny produktu dla klienta"
                : null;
            return komunikat == null;
        }
    }
}
