using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Core.ModelBLL
{
    /// <summary>
    /// Produkt klienta sprzedawany za punkty albo jako gratis - z ceną podaną przez moduł zamiast ceny z cennika.
    /// </summary>
    public class ProduktKlientZaPunktyLubGratis : ProduktKlienta
    {
        public ProduktKlientZaPunktyLubGratis(ProduktBazowy produkt, CenaGratisu cena, IKlient klient) : base(produkt, klient)
        {
            FlatCeny = new FlatCeny
            {
                CenaNetto = new WartoscLiczbowa(cena.CenaNetto, null),
                CenaNettoDokladna = cena.CenaNetto
            };
        }
    }
}
