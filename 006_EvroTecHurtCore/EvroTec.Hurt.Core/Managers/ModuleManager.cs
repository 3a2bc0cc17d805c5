using System;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.DostepDane.DaneObiektu;
using EvroTec.Hurt.Core.Helper;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Interfaces;
using log4net;
using ServiceStack.Text;

namespace EvroTec.Hurt.Core.Managers
{
    /// <summary>
    /// Buduje moduł z wiersza tabeli Zadanie: obiekt typu TypWlasciwy (zależności konstruktora z kontenera), jego pola
    /// [WidoczneListaAdmin] z ParametryDynamiczne (po odczycie z bazy wartości są tekstem JSV) i pola [Lokalizowane]
    /// z tłumaczeń (tabela Tlumaczenie), gdy podano język inny niż domyślny.
    /// </summary>
    public class ModuleManager : IModuleManager
    {
        private readonly IDaneDostep daneDostep;
        private readonly IConfigBLL konfiguracja;
        private readonly ILog log;

        public ModuleManager(IDaneDostep daneDostep, IConfigBLL konfiguracja, ILog log)
        {
            this.daneDostep = daneDostep;
            this.konfiguracja = konfiguracja;
            this.log = log;
        }

        /// <returns>Moduł albo null (z wpisem w logu), gdy typu zadania nie da się utworzyć jako modułu.</returns>
        public ModulStworzonyNaPodstawieZadania ZbudujeObiektModuluZZadania(Zadanie zadanie, bool sprawdzajJezyk = true, int? jezykId = null)
        {
            ModulStworzonyNaPodstawieZadania modul;
            try
            {
                modul = (ModulStworzonyNaPodstawieZadania)zadanie.TypWlasciwy.GenerateClassObjectWithDI();
            }
            catch (Exception ex)
            {
                log.Error($"Nie można utworzyć modułu typu {zadanie.TypWlasciwy?.FullName} z zadania id: {zadanie.Id}", ex);
                return null;
            }

            modul.ZadanieBazowe = zadanie;
            modul.Aktywne = zadanie.Aktywne;

            foreach (var pole in zadanie.TypWlasciwy.PobierzPola(true, true))
            {
                if (zadanie.ParametryDynamiczne != null && zadanie.ParametryDynamiczne.TryGetValue(pole.NazwaPola, out var wartosc))
                {
                    try
                    {
                        pole.Property.SetValue(modul, NaTypPola(wartosc, pole.TypPrzechowywanejWartosci));
                    }
                    catch (Exception ex)
                    {
                        log.Error($"Zadanie id: {zadanie.Id} - nie można ustawić pola {pole.NazwaPola} modułu {zadanie.TypWlasciwy.Name} wartością: {wartosc}", ex);
                    }
                }
            }

            if (sprawdzajJezyk && jezykId.HasValue && jezykId.Value != konfiguracja.JezykIDDomyslny)
            {
                Przetlumacz(modul, zadanie, jezykId.Value);
            }

            return modul;
        }

        /// <summary> Wartość parametru jako wartość pola: gotowy obiekt typu pola albo tekst JSV (jak zapisuje go baza). </summary>
        private static object NaTypPola(object wartosc, Type typPola)
        {
            if (wartosc == null)
            {
                return typPola.IsValueType ? Activator.CreateInstance(typPola) : null;
            }
            if (typPola.IsInstanceOfType(wartosc) && !(wartosc is string))
            {
                return wartosc;
            }
            string tekst = wartosc as string ?? TypeSerializer.SerializeToString(wartosc, wartosc.GetType());
            return TypeSerializer.DeserializeFromString(tekst, typPola);
        }

        /// <summary> Pola [Lokalizowane] dostają tłumaczenie z tabeli Tlumaczenie (typ modułu, id zadania, nazwa pola, język), jeśli istnieje. </summary>
        private void Przetlumacz(ModulStworzonyNaPodstawieZadania modul, Zadanie zadanie, int jezykId)
        {
            var pola = zadanie.TypWlasciwy.PobierzPola(true, false)
                .Where(x => x.TypPrzechowywanejWartosci == typeof(string) && x.Property.IsDefined(typeof(LokalizowaneAttribute), true))
                .ToList();
            if (!pola.Any())
            {
                return;
            }

            var tlumaczenia = daneDostep.PobierzWgSql<Tlumaczenie>(
                "SELECT Pole, Wpis FROM Tlumaczenie WHERE Typ = @typ AND JezykId = @jezykId AND ObiektId = @obiektId",
                new { typ = TypeSerializer.SerializeToString(zadanie.TypWlasciwy), jezykId, obiektId = zadanie.Id.ToString() });
            foreach (var pole in pola)
            {
                var tlumaczenie = tlumaczenia.FirstOrDefault(x => x.Pole == pole.NazwaPola);
                if (tlumaczenie != null)
                {
                    pole.Property.SetValue(modul, tlumaczenie.Wpis);
                }
            }
        }

        private class Tlumaczenie
        {
            public string Pole { get; set; }

            public string Wpis { get; set; }
        }
    }
}
