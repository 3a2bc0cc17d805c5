/*
 * Offers a fixed set of 34 Klient properties, each labelled through
 * RefleksjaExt.PobierzSlownikPolZPrzyjaznymiNazwami. WygenerujSlownik maps each label to its
 * property name, and GetDictionary maps property name to label. Both rebuild the whole table,
 * including the reflection lookup, on every call.
 */
using System.Collections.Generic;
using System.Linq;

using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper.Slowniki;

public class SlownikPolDziedziczonychPrzezSubkonto : SlownikBazowy
{
    /// <summary>
    /// The values are plain property-name strings, boxed as object.
    /// </summary>
    protected override Dictionary<string, object> WygenerujSlownik
    {
        get
        {
            // This label table is indexed by property name. Every lookup below relies on its
            // nameof being present here, and the whole table fails before any entry is returned if
            // one is absent.
            var slownik = RefleksjaExt.PobierzSlownikPolZPrzyjaznymiNazwami(typeof(Klient));
            // nameof ties each value to a real Klient member at compile time, so renaming a
            // property breaks the build instead of leaving a stale string. The initializer calls
            // Add, so two properties that share a label throw ArgumentException. To offer another
            // field, add one line that pairs its label lookup with its nameof.
            return new Dictionary<string, object>
            {
                { slownik[nameof(Klient.DostepneMagazyny)],nameof(Klient.DostepneMagazyny) },
                { slownik[nameof(Klient.OpiekunId)],nameof(Klient.OpiekunId) },
                { slownik[nameof(Klient.DrugiOpiekunId)],nameof(Klient.DrugiOpiekunId) },
                { slownik[nameof(Klient.PrzedstawicielId)],nameof(Klient.PrzedstawicielId) },
                { slownik[nameof(Klient.Eksport)],nameof(Klient.Eksport) },
                { slownik[nameof(Klient.KlientEu)],nameof(Klient.KlientEu) },
                { slownik[nameof(Klient.IndywidualnaStawaVat)],nameof(Klient.IndywidualnaStawaVat) },
                { slownik[nameof(Klient.Kategorie)],nameof(Klient.Kategorie) },
                { slownik[nameof(Klient.MagazynDomyslny)],nameof(Klient.MagazynDomyslny) },
                { slownik[nameof(Klient.CenaDetalicznaPoziomID)],nameof(Klient.CenaDetalicznaPoziomID) },
                { slownik[nameof(Klient.PoziomCenowyId)],nameof(Klient.PoziomCenowyId) },
                { slownik[nameof(Klient.Koncesja)],nameof(Klient.Koncesja) },
                { slownik[nameof(Klient.WidziPunkty)],nameof(Klient.WidziPunkty) },
                { slownik[nameof(Klient.IloscDniPlatnosciOdroczonej)],nameof(Klient.IloscDniPlatnosciOdroczonej) },
                { slownik[nameof(Klient.LimitKredytu)],nameof(Klient.LimitKredytu) },
                { slownik[nameof(Klient.IloscWykorzystanegoKredytu)],nameof(Klient.IloscWykorzystanegoKredytu) },
                { slownik[nameof(Klient.IloscPozostalegoKredytu)],nameof(Klient.IloscPozostalegoKredytu) },
                { slownik[nameof(Klient.MinimalnaWartoscZamowienia)],nameof(Klient.MinimalnaWartoscZamowienia) },
                { slownik[nameof(Klient.PowodBlokady)],nameof(Klient.PowodBlokady) },
                { slownik[nameof(Klient.BlokadaZamowien)],nameof(Klient.BlokadaZamowien) },
                { slownik[nameof(Klient.StaleUkrywanieCen)],nameof(Klient.StaleUkrywanieCen) },
                { slownik[nameof(Klient.WalutaId)],nameof(Klient.WalutaId) },
                { slownik[nameof(Klient.Rabat)],nameof(Klient.Rabat) },
                { slownik[nameof(Klient.PoleTekst1)],nameof(Klient.PoleTekst1) },
                { slownik[nameof(Klient.PoleTekst2)],nameof(Klient.PoleTekst2) },
                { slownik[nameof(Klient.PoleTekst3)],nameof(Klient.PoleTekst3) },
                { slownik[nameof(Klient.PoleTekst4)],nameof(Klient.PoleTekst4) },
                { slownik[nameof(Klient.PoleTekst5)],nameof(Klient.PoleTekst5) },
                { slownik[nameof(Klient.PoleLiczbaCalkowita1)],nameof(Klient.PoleLiczbaCalkowita1) },
                { slownik[nameof(Klient.PoleLiczbaCalkowita2)],nameof(Klient.PoleLiczbaCalkowita2) },
                { slownik[nameof(Klient.PoleLiczbaCalkowita3)],nameof(Klient.PoleLiczbaCalkowita3) },
                { slownik[nameof(Klient.PoleLiczbaPrzecinkowa1)],nameof(Klient.PoleLiczbaPrzecinkowa1) },
                { slownik[nameof(Klient.PoleLiczbaPrzecinkowa2)],nameof(Klient.PoleLiczbaPrzecinkowa2) },
                { slownik[nameof(Klient.PoleLiczbaPrzecinkowa3)],nameof(Klient.PoleLiczbaPrzecinkowa3) }
            };
        }
    }

    /// <summary>
    /// Property names are the keys here. Each nameof appears once in the list, so the keys cannot
    /// collide; for example, Rabat becomes the key "Rabat", mapped to its label.
    /// </summary>
    public override Dictionary<string, string> GetDictionary()
    {
        return WygenerujSlownik.ToDictionary(x => x.Value.ToString(), x => x.Key);
    }
}
