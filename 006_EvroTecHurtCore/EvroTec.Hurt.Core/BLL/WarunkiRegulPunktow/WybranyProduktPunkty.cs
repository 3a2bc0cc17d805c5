/*
 * Decides, for a single document line, whether its product is one of a configured set of product
 * ids, optionally at or above a minimum quantity, and can invert that result. The constructor sets
 * defaults, TestPoprawnosci checks the configured minimum, and SpelniaWarunek runs per line
 * without changing any state.
 */
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Punkty;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow
{
    [FriendlyName("Wybrane produkty", FriendlyOpis = "Czy jest określony produkt (jakikolwiek z listy podanych). Opcjonalnie można podać minimalną wymaganą ilość.")]
    public class WybraneProduktyPunkty : WarunekRegulyPunktowej, ITestowalna, IWarunekRegulyPozycjiDokumentu
    {
        public WybraneProduktyPunkty()
        {
            Inicjalizuj();

            // Defaults to four line kinds so that a newly created condition does not fail the
            // emptiness check in SpelniaWarunek.
            ConsideredProducts = new List<TypPozycjiKoszyka>() 
            { 
                TypPozycjiKoszyka.ProduktZeStrony, TypPozycjiKoszyka.ProduktJezykaOpisowEdycjaPozycji, TypPozycjiKoszyka.ProduktJezykaOpisowEdycjaProduktu, TypPozycjiKoszyka.ProduktZOfertyKlienta
            };
        }

        [GrupaAtttribute("Konfiguracja", 2)]
        [FriendlyName("Czy produkt jest/ nie jest określony")]
        [WidoczneListaAdmin(false, false, true, false, true)]
        [SlownikZEnuma(typeof(RelacjaJestNieJest))]
        public RelacjaJestNieJest Relacja { get; set; }

        [GrupaAtttribute("Konfiguracja", 2)]
        [FriendlyName("Produkty")]
        [PobieranieSlownika_ZBazyDanych(typeof(ModelBLL.ProduktBazowy))]
        [WidoczneListaAdmin(false, false, true, false, true)]
        public long[] IdProduktow { get; set; }

        /// <summary>
        /// Zero means no minimum; any other value is compared directly with the line quantity.
        /// </summary>
        [GrupaAtttribute("Konfiguracja", 2)]
        [FriendlyName("Wymagana minimalna ilość każdego produktu w jednostce podstawowej")]
        [Niewymagane]
        [WidoczneListaAdmin(false, false, true, false, true)]
        public int WymaganaIlosc { get; set; }

        [GrupaAtttribute("Konfiguracja", 2)]
        [FriendlyName("Jakie produkty brać pod uwagę", FriendlyOpis = "dla braku wybranych typów żaden produkt nie spełni warunku.")]
        [WidoczneListaAdmin(false, false, true, false, true)]
        [Niewymagane]
        public List<TypPozycjiKoszyka> ConsideredProducts { get; set; }

        private void Inicjalizuj()
        {
            WymaganaIlosc = 0;
            Relacja = RelacjaJestNieJest.JEST;
        }

        public List<string> TestPoprawnosci()
        {
            List<string> Bledy = new List<string>();
            // Zero is the value for no minimum, so only a non-zero amount is validated, and any
            // error is appended to Bledy through the reference.
            if (WymaganaIlosc != 0)
            {
                WartoscHelper.SprawdzCzyWiekszaOdZera(WymaganaIlosc, this.PobierzNazwePolaDlaUzytkownika<WybraneProduktyPunkty>(nameof(WymaganaIlosc)), ref Bledy);
            }
            return Bledy;
        }

        public bool SpelniaWarunek(Model.Contracts.DTOs.Document.DocumentProductDto pozycja, Model.Contracts.DTOs.Document.DocumentDto dokument, IKlient zadajacy)
        {
            // Returns false even when Relacja is NIE_JEST, so an empty or null list never lets a
            // line pass.
            if (ConsideredProducts == null || !ConsideredProducts.Any())
            {
                return false;
            }
            // A line without a product id never matches, so under NIE_JEST it passes. Example: ids
            // {7}, WymaganaIlosc 5, a line for product 7 with quantity 3 gives false for JEST and
            // true for NIE_JEST.
            bool czyIlosc = pozycja.ProductId.HasValue && IdProduktow.Contains(pozycja.ProductId.Value);
            if (WymaganaIlosc != 0)
            {
                if (pozycja.Quantity < WymaganaIlosc)
                {
                    czyIlosc = false;
                }
            }
            switch (Relacja)
            {
                case RelacjaJestNieJest.JEST:
                    return czyIlosc;
                case RelacjaJestNieJest.NIE_JEST:
                    return !czyIlosc;
                // Any other enum value is handled the same as JEST.
                default:
                    return czyIlosc;
            }
        }
    }
}
