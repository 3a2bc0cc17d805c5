/*
 * Imports basket lines from an uploaded file stream and collects user messages grouped by kind. A
 * dynamic module parses the stream into identifier-to-quantity pairs plus the product fields to
 * match on; identifiers are resolved against the client's products, unknown or refused products
 * are reported, and the number of new lines is capped by the configured basket size. Each accepted
 * product is checked against the per-line quantity cap, the logistic minimum, bulk-package
 * multiples and stock, and the resulting quantity difference is added to the current basket, which
 * is saved once at the end. The message dictionary is passed by ref through every step so each can
 * append to it.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.BLL.Koszyk
{
    public partial class KoszykiDostep
    {
        /// <summary>
        /// Returns the collected messages; the early return happens only when parsing produced no
        /// values and reported at least one message.
        /// </summary>
        public Dictionary<KomunikatRodzaj, List<Komunikat>> WczytajPozycjeKoszyka(Stream wartosc,
            string typWczytywany, IEvrotecHelper evrotecHelper)
        {
            var produktyKlienta = daneDostep.Pobierz<ProduktKlienta>(evrotecHelper.AktualnyJezyk.Id,
                evrotecHelper.AktualnyKlient);

            var komunikaty = new Dictionary<KomunikatRodzaj, List<Komunikat>>();
            var wczytaneWartosciZPliku = _dynamicModules.WczytajInformacjeOWczytywanychPozycjach(typWczytywany,
                wartosc, ref komunikaty, out var polaPoKtorychDopasowujemyProdukty);

            //Wczytanie pliku nie powiodło się, należy zwrócić komunikaty
            if (wczytaneWartosciZPliku == null && komunikaty.Any())
            {
                return komunikaty;
            }

            // Only product-type lines are indexed, keyed by product id, so a file row for a
            // product already in the basket is merged with the existing line instead of being
            // added separately.
            var pozycjeKoszykaAktualnego = evrotecHelper.AktualnyKoszyk.BasketItems
                .Where(x => x.TypPozycji == TypPozycjiKoszyka.Produkt)
                .ToDictionary(x => x.ProduktId, x => x);

            // The count of existing product lines is passed on to work out how many new lines
            // still fit.
            var listaProduktyIIlosc = PrzefiltrujProduktyWzgledemPozycjiWczytywanych(wczytaneWartosciZPliku,
                polaPoKtorychDopasowujemyProdukty, produktyKlienta, ref komunikaty, pozycjeKoszykaAktualnego.Count,
                evrotecHelper.AktualnyJezyk.Id);

            foreach (var produktKlientaIIlosc in listaProduktyIIlosc)
            {
                pozycjeKoszykaAktualnego.TryGetValue(produktKlientaIIlosc.Produkt.Id, out var existingItem);
                var pozycjaKoszyka = SprawdzProduktDodawany(produktKlientaIIlosc.Produkt, produktKlientaIIlosc.IloscZPliku,
                    evrotecHelper, existingItem, ref komunikaty);
                    
                DodajPozycje(evrotecHelper.AktualnyKoszyk, pozycjaKoszyka, evrotecHelper.AktualnyKlient);
            }

            evrotecHelper.AktualnyKoszyk.DataModyfikacji = System.DateTime.Now;
            // The basket is saved once after all lines are added, with true as the third argument.
            UaktualnijKoszyk(evrotecHelper.AktualnyKoszyk, evrotecHelper.AktualnyKlient, true);

            return komunikaty;
        }

        /// <summary>
        /// Returns a line whose Ilosc is the amount to add, not the final total. A new product
        /// starts at the file quantity; an existing line is copied and the file quantity added to
        /// it, so the limits are checked against the combined total. The success or "already in
        /// basket" message is added only when validation left the quantity unchanged; otherwise
        /// validation has already reported the change.
        /// </summary>
        protected KoszykPozycje SprawdzProduktDodawany(ProduktKlienta produkt, decimal iloscZPliku,
            IEvrotecHelper evrotecHelper, KoszykPozycje existingItem, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty)
        {
            var aktualnaIloscPozycjiWKoszyku = existingItem?.Ilosc ?? 0;

            KoszykPozycje pozycjaKoszyka;
            if (existingItem == null)
            {
                pozycjaKoszyka = new KoszykPozycje(produkt.Id, produkt.bazoweID, iloscZPliku, produkt.JednostkaPodstawowa.Id, evrotecHelper.AktualnyKoszyk.Id)
                    {
                        Produkt = produkt
                    };

                if (!DokonanoZmianNaPozycji(produkt, evrotecHelper, pozycjaKoszyka, iloscZPliku, ref komunikaty))
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification("Poprawnie dodano do koszyka produkt: {0} w ilości: {1} {2}",
                        KomunikatRodzaj.Success, evrotecHelper.AktualnyJezyk.Id,
                       produkt.Nazwa, iloscZPliku, produkt.JednostkaPodstawowa.Nazwa));
                }
            }
            else
            {
                pozycjaKoszyka = new KoszykPozycje(existingItem)
                {
                    Produkt = produkt
                };

                pozycjaKoszyka.Ilosc += iloscZPliku;

                if (!DokonanoZmianNaPozycji(produkt, evrotecHelper, pozycjaKoszyka, iloscZPliku, ref komunikaty))
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification("W koszyku już jest produkt: {0}, zwiększam ilość z: {1} do: {2}",
                            KomunikatRodzaj.Warning, evrotecHelper.AktualnyJezyk.Id,
                            produkt.Nazwa, aktualnaIloscPozycjiWKoszyku, pozycjaKoszyka.Ilosc));
                }
            }

            // Subtracting the earlier quantity turns the checked total back into a delta: existing
            // 10 plus file 5 is checked as 15 and returned as 5; existing 999990 plus 20 is capped
            // at 999999 and returned as 9.
            pozycjaKoszyka.Ilosc -= aktualnaIloscPozycjiWKoszyku;

            return pozycjaKoszyka;
        }

        /// <summary>
        /// Returns whether SprawdzDodawaneIlosci changed the quantity. The stock check runs on the
        /// already adjusted line and only adds an error message; it affects neither the return
        /// value nor the quantity.
        /// </summary>
        protected bool DokonanoZmianNaPozycji(ProduktKlienta produkt, IEvrotecHelper evrotecHelper, KoszykPozycje pozycjaKoszyka,
            decimal iloscZPliku, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty)
        {
            var czyZnaleziskoSieBladDodajacPozycje = SprawdzDodawaneIlosci(produkt, pozycjaKoszyka,
                iloscZPliku, ref komunikaty, evrotecHelper.AktualnyJezyk.Id);

            if (CzyJestPrzekroczonyStan(evrotecHelper.AktualnyKoszyk, pozycjaKoszyka, evrotecHelper.AktualnyKlient))
            {
                statementProvider.DodajKomunikat(ref komunikaty,
                    CreateNotification("Przekroczono stan produktu {0}. Dostępna ilość: {1} {2}",
                        KomunikatRodzaj.Error, evrotecHelper.AktualnyJezyk.Id,
                        produkt.Nazwa, produkt.IloscLaczna, produkt.JednostkaPodstawowa.Nazwa));
            }

            return czyZnaleziskoSieBladDodajacPozycje;
        }

        /// <summary>
        /// Adjusts pozycjaKoszyka.Ilosc in place and returns true if any rule changed it. The
        /// per-line cap and the logistic minimum exclude each other: the minimum is checked only
        /// when the cap was not exceeded. The bulk-package rule runs afterwards in either case.
        /// </summary>
        protected bool SprawdzDodawaneIlosci(ProduktKlienta produkt, KoszykPozycje pozycjaKoszyka,
            decimal iloscZPliku, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, int languageId)
        {
            var zmianaIlosci = false;
            const decimal MaxIloscWKoszyku = 999999;

            if (pozycjaKoszyka.Ilosc > MaxIloscWKoszyku)
            {
                // Total minus file quantity is what the line held before this import, so roznica
                // is how much could actually be added: before 999990 with file 20 gives 9; before
                // 999999 gives 0 and the "limit reached" message; a new line with file 1000000 has
                // before 0 and gives 999999.
                var dodanaIloscGlowna = pozycjaKoszyka.Ilosc - iloscZPliku;

                pozycjaKoszyka.Ilosc = MaxIloscWKoszyku;
                var roznica = MaxIloscWKoszyku;

                if (dodanaIloscGlowna != 0)
                    roznica -= dodanaIloscGlowna;

                if (roznica > 0)
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification(
                        "Zmieniono dodawaną ilość dla produktu:{0} ze względu na ilość maksymalna możliwą do kupienia dla pojedynczego produktu, maksymalna ilość to: {1}, dodana ilość: {2}",
                        KomunikatRodzaj.Error, languageId, produkt.KodKreskowy, pozycjaKoszyka.Ilosc, roznica));
                }
                else
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification("Dla produktu:{0} nie mogliśmy zwiększyć ilość w koszyku ponieważ został osiągnięty limit dla jednej pozycji, limit ten wynosi: {1}",
                            KomunikatRodzaj.Error, languageId, produkt.KodKreskowy, MaxIloscWKoszyku));
                }

                zmianaIlosci = true;
            }
            else if (produkt.IloscMinimalna > pozycjaKoszyka.Ilosc)
            {
                // Quantities below the product minimum are raised to it; minimum 6 and quantity 2
                // gives 6.
                pozycjaKoszyka.Ilosc = produkt.IloscMinimalna;
                zmianaIlosci = true;

                statementProvider.DodajKomunikat(ref komunikaty,
                    CreateNotification("Zmieniono dodawaną ilość dla produktu:{0} ze względu na minimum logistyczne która wynosi: {1}",
                        KomunikatRodzaj.Error, languageId, produkt.KodKreskowy, produkt.IloscMinimalna));
            }
            if (produkt.WymaganeOz)
            {
                if (produkt.OpZbiorczeIloscWOpakowaniu.HasValue)
                {
                    // Rounds to a multiple of the bulk package: 7 with package 5 has remainder 2
                    // and becomes 7 + 5 - 2 = 10. At the cap it rounds down instead, so 999999
                    // with package 10 becomes 999990.
                    var roznica = pozycjaKoszyka.Ilosc % produkt.OpZbiorczeIloscWOpakowaniu.Value;
                    if (roznica != 0)
                    {
                        zmianaIlosci = true;

                        if (pozycjaKoszyka.Ilosc < MaxIloscWKoszyku)
                        {
                            pozycjaKoszyka.Ilosc = pozycjaKoszyka.Ilosc + produkt.OpZbiorczeIloscWOpakowaniu.Value -roznica; 
                        }
                        else
                        {
                            pozycjaKoszyka.Ilosc = pozycjaKoszyka.Ilosc - roznica;
                        }

                        statementProvider.DodajKomunikat(ref komunikaty,
                            CreateNotification("Zmieniono dodawaną ilość dla produktu:{0} ze względu na konieczność kupowania w opakowaniach zbiorzych",
                                KomunikatRodzaj.Error, languageId, produkt.KodKreskowy));
                    }
                }
            }

            return zmianaIlosci;
        }

        protected List<(ProduktKlienta Produkt, decimal IloscZPliku)> PrzefiltrujProduktyWzgledemPozycjiWczytywanych(
            Dictionary<string, decimal> wczytaneWartosciZPliku, HashSet<string> polaPoKtorychDopasowujemyProdukty, IList<ProduktKlienta> produktyKlienta,
            ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, int iloscPozycjiWKoszyku, int languageId)
        {
            // The room for new lines is the configured maximum minus the product lines already in
            // the basket; maximum 100 with 98 lines leaves 2.
            var maksymalnyDodawanieDoKoszyka = _config.MaksymalnaIloscPozycjiWKoszyku - iloscPozycjiWKoszyku;

            // Pairs each client product with the set of its values in the matching fields, so any
            // one of them can identify the product.
            var slownikPomocniczy = ZbudujslownikPomocniczy(produktyKlienta, polaPoKtorychDopasowujemyProdukty);

            return FiltrujProduktyKtoreMoznaDodacDoKoszyka(wczytaneWartosciZPliku,
                ref komunikaty, slownikPomocniczy, maksymalnyDodawanieDoKoszyka, languageId);
        }

        protected List<(ProduktKlienta Produkt, decimal IloscZPliku)> FiltrujProduktyKtoreMoznaDodacDoKoszyka(
            Dictionary<string, decimal> wczytaneWartosciZPliku, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty,
            List<(HashSet<string> Wartosci, ProduktKlienta Obiekt)> slownikPomocniczy, int iloscMaxPozycjiWKoszyku, int languageId)
        {
            List<(ProduktKlienta Produkt, decimal IloscZPliku)> wynik = new List<(ProduktKlienta Produkt, decimal IloscZPliku)>();

            foreach (var elementWczytywany in wczytaneWartosciZPliku)
            {
                // The first product whose value set contains the file identifier wins. When none
                // matches, FirstOrDefault returns a default tuple whose Obiekt is null.
                var produktKlienta = slownikPomocniczy.FirstOrDefault(x => x.Wartosci.Contains(elementWczytywany.Key)).Obiekt;
                if (produktKlienta == null)
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification("Brak w systemie produktu o identyfikatorze: {0}",
                            KomunikatRodzaj.Warning, languageId, elementWczytywany.Key));
                    continue;
                }

                // Products the base product rules refuse are skipped, with the refusal text and
                // barcode reported as a warning.
                if(!produktyBazowe.MoznaDodacDoKoszyka(produktKlienta, out string bladInformacja, out bool BladKrytyczny))
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification("{0}. Produkt: {1}",
                        KomunikatRodzaj.Warning, languageId, bladInformacja, produktKlienta.KodKreskowy));
                    continue;
                }

                wynik.Add((produktKlienta, elementWczytywany.Value));

                // The counter drops only after a product is accepted, so rejected rows use no
                // slot. When it reaches zero, reading stops with an information message; with 2
                // free slots the loop ends right after the second accepted product.
                iloscMaxPozycjiWKoszyku--;
                if (iloscMaxPozycjiWKoszyku <= 0)
                {
                    statementProvider.DodajKomunikat(ref komunikaty,
                        CreateNotification("Przerywam wczytywanie koszyka maksymalna ilość pozycji w koszyku to: {0}",
                            KomunikatRodzaj.Information, languageId, _config.MaksymalnaIloscPozycjiWKoszyku));
                    break;
                }
            }

            return wynik;
        }
    }
}
