/*
 * Converts groups of boolean visibility flags in the ParametryDynamiczne of matching TrescKolumna
 * rows into one set-valued key per group. Uruchom loads the rows and passes each dictionary
 * through WygenerujNoweWidocznosci. It then writes the result back as JSV, with one UPDATE per
 * row. Every group passes through UsunStarePolaZwrocNowaWartosc, which removes the old flag keys.
 * It also collects the names of the elements whose flags were true. The item-list groups get their
 * old key names from shared base names plus a per-list suffix.
 */
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.SkryptyAktualizacyjne;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DbModel;
using EvroTec.Hurt.Core.Helpery;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Helpers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.FormularzeModele;
using EvroTec.Hurt.Model.Formularze;
using EvroTec.Hurt.Model.HelperzyModeli;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_025: ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
        public void Uruchom (IQueryWrapper dbContext)
        {
            // Only rows whose TypWlasciwy contains the given type name are loaded; Id and
            // ParametryDynamiczne are all the update needs.
            List<TrescKolumna> kolumnyKoszyka = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(@"SELECT Id, ParametryDynamiczne FROM TrescKolumna where TypWlasciwy like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.KoszykCalosc, EvroTec.Hurt.Web.Site2%'");

            // Serialized parameters keyed by row Id, built in full before any UPDATE runs.
            Dictionary<long, string> listaZapytan = new Dictionary <long, string>();

            foreach(TrescKolumna kolumna in kolumnyKoszyka)
            {
                if(kolumna.ParametryDynamiczne != null)
                {
                    // The cast throws InvalidCastException if ParametryDynamiczne holds another
                    // type; the dictionary is changed in place and the same instance is returned.
                    kolumna.ParametryDynamiczne = WygenerujNoweWidocznosci((Dictionary<string, object>)kolumna.ParametryDynamiczne);

                    // Stored as ServiceStack JSV text via ToJsv.
                    listaZapytan.Add(kolumna.Id, ((Dictionary<string, object>)kolumna.ParametryDynamiczne).ToJsv());
                }
            }

            if(listaZapytan.Any())
            {
                string szablonZapytania = @"UPDATE TrescKolumna SET ParametryDynamiczne = @parametry WHERE ID = @id";

                foreach (KeyValuePair<long, string> zapytanie in listaZapytan)
                {
                    // One parameterized UPDATE per row, writing the JSV text into
                    // ParametryDynamiczne.
                    Calosc.DostepDane.DbORM.ExecuteNonQuery(szablonZapytania, new { parametry = zapytanie.Value, id = zapytanie.Key });
                }
            }
        }

        /// <summary>
        /// Each group removes its old flag keys. If any of those keys were present, it adds one key
        /// holding the set of element names whose flags were true.
        /// </summary>
        public Dictionary<string, object> WygenerujNoweWidocznosci(Dictionary<string, object> parametryDynamiczne)
        {
            // With an empty suffix, the old keys are the base names such as PokazywacWageProdukty.
            // The extra entries map two more keys, so if both
            // PokazywacDateDodaniaDoKoszykaProdukty and PokazywacDateDodaniaDoKoszyka are true,
            // the set still holds a single KolumnaDataDodania.
            WygenerujWidocznoscListyPozycji(ref parametryDynamiczne, "ElementyListaPozycjiDodanePrzezKlienta", "", new Dictionary<string, object>()
            {
                {"PokazywacDateDodaniaDoKoszyka", "KolumnaDataDodania" },
                {"RodzinyPokazujZdjeciaDzieci", "ZdjecieKazdegoDzieckaWRodzinie" }
            });

            // The suffix is appended to each base key, e.g. PokazywacWageProduktyAutomatyczne; the
            // Gratisy and ZaPkt groups follow the same scheme.
            WygenerujWidocznoscListyPozycji(ref parametryDynamiczne, "ElementyListaPozycjiDodaneAutomatycznie", "Automatyczne", new Dictionary<string, object>()
            {
                {"KoszykPokazujMetkeProduktyAutomatyczne", "MetkaProduktu" }
            });

            WygenerujWidocznoscListyPozycji(ref parametryDynamiczne, "ElementyListaPozycjiGratisowych", "Gratisy", new Dictionary<string, object>()
            {
               { "KoszykPokazujMetkeProduktyGratisowe", "MetkaProduktu" }
            });

            WygenerujWidocznoscListyPozycji(ref parametryDynamiczne, "ElementyListaPozycjiZaPunkty", "ZaPkt", new Dictionary<string, object>()
            {
               { "KoszykPokazujMetkeProduktyZaPkt", "MetkaProduktu" },
               { "CzyPokazywacCenePozycjiWGotowce", "CenaPozycjiWGotowce" },
               { "CzyPokazywacWartoscPozycjiWGotowce", "WartoscPozycjiWGotowce" }
            });

            WygenerujWidocznosciPodsumowania(ref parametryDynamiczne);
            WygenerujWidocznosciGratisyPopUp(ref parametryDynamiczne);

            return parametryDynamiczne;
        }

        /// <summary>
        /// Builds the old-key-to-element map for one item list from nine base keys plus the suffix,
        /// then merges in the group-specific keys.
        /// </summary>
        private void WygenerujWidocznoscListyPozycji(ref Dictionary<string, object> parametryDynamiczne, string nazwaPolaPrzechowujacegoNoweWartosci, string przyrostekNazwyStaregoPola , Dictionary<string, object> customowePola = null)
        {
            var enumerator = new Dictionary<string, object>
            {
                {"PokazywacDateDodaniaDoKoszykaProdukty" + przyrostekNazwyStaregoPola, "KolumnaDataDodania"},
                {"PokazywacMetkeRodzinowaKoszykProdukty" + przyrostekNazwyStaregoPola, "MetkaRodzinowa"},
                {"PokazywacZdjecieProduktuKoszykProdukty" + przyrostekNazwyStaregoPola, "ZdjecieProduktu" },
                {"PokazywacNazweProduktuKoszykProdukty" + przyrostekNazwyStaregoPola, "NazwaProduktu"},
                {"PokazywacSymbolProduktuKoszykProdukty" + przyrostekNazwyStaregoPola, "SymbolProduktu"},
                {"PokazywacKodKreskowyProduktuKoszykProdukty" + przyrostekNazwyStaregoPola, "KodKreskowyProduktu" },
                {"PokazywacVatKoszykProdukty" + przyrostekNazwyStaregoPola, "VatProduktu"},
                {"PokazywacWartoscVatKoszykProdukty" + przyrostekNazwyStaregoPola, "VatWartoscProduktu"},
                {"PokazywacWageProdukty" + przyrostekNazwyStaregoPola, "WagaProduktu"},
            };

            if(customowePola != null && customowePola.Any())
            {
                // ToDictionary throws ArgumentException if a custom key equals a generated key;
                // none of the keys passed in above do.
                enumerator = enumerator.Concat(customowePola).ToDictionary(x => x.Key, x => x.Value);
            }

            UsunStarePolaZwrocNowaWartosc(ref parametryDynamiczne, enumerator, nazwaPolaPrzechowujacegoNoweWartosci);
        }

        private void WygenerujWidocznosciPodsumowania(ref Dictionary<string, object> parametryDynamiczne)
        {
            // A key mapped to null is still removed when present, but a true value under it adds
            // nothing to ElementyPodsumowania.
            var enumerator = new Dictionary<string, object>
            {
                {"PokazywacRabatKoszyk", null },
                {"PokazywacWartoscKatalogowaKoszyk", null },
                {"PokazywacWartoscPrzedRabatemKoszyk", null },
                {"CzyPokazywacProcentWPodsumowaiu", null },
                {"PokazywacZyskKlientaKoszyk", null },
                {"CzyPokazywacCeneNettoWPodsumowaiu", ElementyDoPokazaniaWPodsumowaniu.CzyPokazywacCeneNettoWPodsumowaiu },
                {"CzyPokazywacCeneBruttoWPodsumowaiu", ElementyDoPokazaniaWPodsumowaniu.CzyPokazywacCeneBruttoWPodsumowaiu},
                {"CzyPokazywacVatWPodsumowaiu", ElementyDoPokazaniaWPodsumowaniu.CzyPokazywacVatWPodsumowaiu },
                {"PokazywacPrzesylkePodsumowanie", ElementyDoPokazaniaWPodsumowaniu.PokazywacPrzesylkePodsumowanie },
                {"PokazywacWagePodsumowanie", ElementyDoPokazaniaWPodsumowaniu.PokazywacWagePodsumowanie },
                {"PokazywacObjetoscPodsumowanie", ElementyDoPokazaniaWPodsumowaniu.PokazywacObjetoscPodsumowanie },
                {"PokazywacPodsumowanieWPodsumowaniu", ElementyDoPokazaniaWPodsumowaniu.PokazywacPodsumowanieWPodsumowaniu },
                {"PokazywacWartoscPoRabacieKoszyk", ElementyDoPokazaniaWPodsumowaniu.PokazywacWartoscPoRabacieKoszyk }
            };

            UsunStarePolaZwrocNowaWartosc(ref parametryDynamiczne, enumerator, "ElementyPodsumowania");
        }

        private void WygenerujWidocznosciGratisyPopUp(ref Dictionary<string, object> parametryDynamiczne)
        {
            var starePolaNoweWartosci = new Dictionary<string, object>
            {
                {"PokazywacMetkeRodzinowaKoszykProduktyGratisyPopUp", ElementyDoPokazaniaGratisyPopUp.PokazywacMetkeRodzinowaKoszykProduktyGratisyPopUp },
                {"PokazywacZdjecieProduktuKoszykProduktyGratisyPopUp", ElementyDoPokazaniaGratisyPopUp.PokazywacZdjecieProduktuKoszykProduktyGratisyPopUp},
                {"PokazywacNazweProduktuKoszykProduktyGratisyPopUp", ElementyDoPokazaniaGratisyPopUp.PokazywacNazweProduktuKoszykProduktyGratisyPopUp},
                {"PokazywacSymbolProduktuKoszykProduktyGratisyPopUp", ElementyDoPokazaniaGratisyPopUp.PokazywacSymbolProduktuKoszykProduktyGratisyPopUp},
                {"PokazywacKodKreskowyProduktuKoszykProduktyGratisyPopUp", ElementyDoPokazaniaGratisyPopUp.PokazywacKodKreskowyProduktuKoszykProduktyGratisyPopUp},
                {"PokazywacVatCenyKoszykowejGratisPopUp", ElementyDoPokazaniaGratisyPopUp.PokazywacVatCenyKoszykowejGratisPopUp }
            };

            UsunStarePolaZwrocNowaWartosc(ref parametryDynamiczne, starePolaNoweWartosci, "ElementyGratisyPopUp");
        }

        /// <summary>
        /// Shared step for all groups. Each old key must be present and its value's text must parse
        /// as a bool. When both hold, the key is removed, and if the value is true and the mapped
        /// element is non-empty, that element's ToString text goes into the set.
        /// </summary>
        private void UsunStarePolaZwrocNowaWartosc(ref Dictionary<string, object> parametryDynamiczne, Dictionary<string, object> starePolaNoweWartosci, string nazwaPolaPrzechowujacegoNoweWartosci)
        {
            HashSet<object> noweWartosci = new HashSet<object>();

            bool noweColeUstawione = false;

            foreach(KeyValuePair<string, object> poleNowejWartosci in starePolaNoweWartosci)
            {
                // bool.TryParse accepts "True" or "false" in any case; a value such as "1" is not
                // taken as a bool, so that key is neither removed nor counted.
                if (parametryDynamiczne.TryGetValue(poleNowejWartosci.Key, out object wartoscStaregoPola)
                    && bool.TryParse(wartoscStaregoPola.ToString(), out bool wynikKonwersji))
                {
                    noweColeUstawione = true;
                    parametryDynamiczne.Remove(poleNowejWartosci.Key);

                    if(wynikKonwersji && poleNowejWartosci.Value != null && !string.IsNullOrEmpty(poleNowejWartosci.Value.ToString()))
                    {
                        noweWartosci.Add(poleNowejWartosci.Value.ToString());
                    }
                }
            }

            // The new key is added whenever any old key was found, even if all were false. For
            // example, PokazywacRabatKoszyk "True" and PokazywacWagePodsumowanie "False" give an
            // empty set, because the first maps to null. Add throws if the key already exists.
            if (noweColeUstawione || noweWartosci.Any())
            {
                parametryDynamiczne.Add(nazwaPolaPrzechowujacegoNoweWartosci, noweWartosci);
            }
        }
    }
}
