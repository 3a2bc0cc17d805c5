/*
 * Two conditions for points rules. DokumentZaplacony reports whether a document is paid, both for
 * whole-document checks and for checks on one line. ProduktyZCechaPozycje checks whether products
 * carry the configured attributes, or lack them, depending on Kierunek. It does this for one
 * document line, or for every line of a basket when judging a whole order, and loads each product
 * for the requesting client.
 */
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy.WarunkiKoszyka;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Punkty;

namespace EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow
{
    [FriendlyName("Dokument zapłacony", FriendlyOpis = "Sprawdza, czy dokument został zapłacony. By sprawdzić, czy dokument został niezapłacony, należy zaznaczyć opcję odwrotnego działania warunku.")]
    public class DokumentZaplacony : WarunekRegulyPunktowej, IWarunekRegulyCalegoDokumentu, IWarunekRegulyPozycjiDokumentu
    {
        public bool SpelniaWarunek(IDokumentBazowy dokument)
        {
            // The whole-document check reads the domain document's Zaplacono flag.
            return dokument.Zaplacono;
        }

        public bool SpelniaWarunek(Model.Contracts.DTOs.Document.DocumentProductDto pozycja, Model.Contracts.DTOs.Document.DocumentDto dokument,
            Model.Interfaces.IKlient zadajacy)
        {
            // The line itself is ignored; every line of a document gets the same answer from the
            // DTO's Paid flag.
            return dokument.Paid;
        }
    }

    [FriendlyName("Pozycja koszyka/dokumentu z cechą", FriendlyOpis = "Czy dany produkt spełnia kryterium cechy")]
    public class ProduktyZCechaPozycje : WarunekRegulyPunktowej, IWarunekRegulyPozycjiDokumentu, IWarunekRegulyCalegoZamowienia
    {
        [GrupaAtttribute("Konfiguracja", 2)]
        [FriendlyName("Cechy produktu")]
        [PobieranieSlownika_ZBazyDanych(typeof(Cecha))]
        [WidoczneListaAdmin(false, false, true, false, true)]
        public long[] Cechy { get; set; }

        [GrupaAtttribute("Konfiguracja", 2)] 
        [FriendlyName("Cechy w produkcie")]
        [WidoczneListaAdmin(false, false, true, false, true)]
        [SlownikZEnuma(typeof(CechyJakie))]
        public CechyJakie Kierunek { get; set; }

        public bool SpelniaWarunek(Model.Contracts.DTOs.Document.DocumentProductDto pozycja, Model.Contracts.DTOs.Document.DocumentDto dokument,
            Model.Interfaces.IKlient zadajacy)
        {
            // A line without ProductId is looked up as id 0.
            return CzyWarunekJestSpelnionyDlaProduktu(pozycja.ProductId ?? 0, zadajacy);
        }
        
        public bool ZamowienieSpelniaRegule(Zamowienie zamowienie, Core.ModelBLL.Interfejsy.IKoszykiBLL koszyk, IKlient klient)
        {
            // Every basket line must pass: the loop stops at the first failure, and an empty
            // basket passes.
            var wszystkiePozycje = koszyk.PobierzPozycje().ToList();

            foreach (var pozycja in wszystkiePozycje)
            {
                var wynik = CzyWarunekJestSpelnionyDlaProduktu(pozycja.ProduktId, klient);
                if (!wynik)
                {
                    return false;
                }
            }

            return true;
        }

        private bool CzyWarunekJestSpelnionyDlaProduktu(long produktId, IKlient zadajacy)
        {
            var produkt = Calosc.DostepDane.PobierzPojedynczy<ProduktKlienta>(produktId, zadajacy);
            // A product that cannot be loaded fails whatever Kierunek is set to.
            if (produkt == null)
            {
                return false;
            }

            var wynik = Wynik(produkt);
            return wynik;
        }

        protected bool Wynik(ModelBLL.Interfejsy.IProduktKlienta produkt)
        {
            var posiada = produkt.PosiadaCechy(this.Cechy);

            if (this.Kierunek == CechyJakie.Posiada)
            {
                return posiada;
            }

            return !posiada;
        }
    }
}
