using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Produkty widziane przez klienta: klient może kupić produkt aktywny w ofercie (Produkt.Widoczny), dla którego ma
    /// cenę płaską (wiersz FlatCeny, jaki wysyła ERP); produkty czyta IDaneDostep z jednostkami, stanem i ceną klienta.
    /// </summary>
    public class ProduktyKlienta : IProduktyKlienta
    {
        private readonly IDaneDostep daneDostep;

        public ProduktyKlienta(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        public HashSet<long> PobierzIdProduktowRzeczywiscieDostepnychDlaKlienta(IKlient klient)
        {
            return new HashSet<long>(daneDostep.PobierzWgSql<long>(
                "SELECT p.Id FROM Produkt p JOIN FlatCeny f ON f.ProduktId = p.Id WHERE p.Widoczny = 1 AND f.KlientId = @Id", new { klient.Id }));
        }

        public Dictionary<long, IProduktKlienta> PobieranieProduktowKlienta_jakoSlownik(IKlient klient, int jezykId)
        {
            return ProduktyKlientaWszystkie(jezykId, klient).ToDictionary(x => x.Id, x => (IProduktKlienta)x);
        }

        public IList<ProduktKlienta> ProduktyKlientaWszystkie(int jezykId, IKlient klient)
        {
            var dostepne = PobierzIdProduktowRzeczywiscieDostepnychDlaKlienta(klient);
            return daneDostep.Pobierz<ProduktKlienta>(jezykId, klient, x => dostepne.Contains(x.Id));
        }

        /// <summary>
        /// Zostawia jednostki produktu, które są jednostkami platformy, z przelicznikiem i zaokrągleniem produktu oraz
        /// nazwą i całkowitoliczbowością jednostki platformy (nowe obiekty: produkt wirtualny dzieli listę z bazowym).
        /// </summary>
        public void UzupelnijJednostkiZPrzelicznikiemDlaProduktu(ProduktKlienta produkt, Dictionary<long, UnitDto> jednostki)
        {
            var podstawowaId = produkt.JednostkaPodstawowa?.Id;
            produkt.Jednostki = (produkt.Jednostki ?? new List<JednostkaProduktu>()).Where(x => jednostki.ContainsKey(x.Id))
                .Select(x => new JednostkaProduktu
                {
                    Id = x.Id,
                    Przelicznik = x.Przelicznik,
                    Zaokraglenie = x.Zaokraglenie,
                    KrokDodawania = x.KrokDodawania,
                    Nazwa = jednostki[x.Id].Nazwa,
                    Calkowitoliczowa = jednostki[x.Id].Calkowitoliczowa
                }).ToList();
            produkt.JednostkaPodstawowa = produkt.Jednostki.FirstOrDefault(x => x.Id == podstawowaId) ?? produkt.Jednostki.FirstOrDefault(x => x.Przelicznik == 1);
        }
    }
}
