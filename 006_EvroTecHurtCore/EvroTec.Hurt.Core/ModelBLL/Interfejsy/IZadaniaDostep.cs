using System.Collections.Generic;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Moduły zbudowane z zadań (reguły koszyka, reguły punktowe, moduły synchronizacji i platformy, akcje na produktach klienta).
    /// </summary>
    public interface IZadaniaDostep
    {
        /// <summary> Wczytuje zadania z bazy i buduje z nich moduły; zepsute moduły wyłącza, poprawione włącza z powrotem. </summary>
        void ZbudujKolekcjeModulowNaPodstawieZadan();

        /// <summary> Uruchamia po kolei aktywne moduły platformy i zapisuje czasy ich uruchomienia. </summary>
        void UruchomModulyPlatformyRazDziennie();

        List<T> PobierzAktywneModuly<T>(int? jezykId = null) where T : ModulStworzonyNaPodstawieZadania;

        /// <summary> Wszystkie moduły typu T (także nieaktywne) w podanym języku. </summary>
        List<T> PobierzWszystkieModuly<T>(int jezykId) where T : ModulStworzonyNaPodstawieZadania;

        List<T> PobierzKonkretneZadania<T>(int? jezykId = null) where T : ModulStworzonyNaPodstawieZadania;

        List<T> PobierzRegulyKoszykaNaPodstawieElementuBazowego<T>();

        List<RegulaCalegoKoszyka> PobierzZadaniaKoszykaKtorePasuja<T>(IKoszykiBLL koszyk, IKlient zadajacy) where T : IGrupaZadania;

        RegulaCalegoKoszyka PobierzZewnetrznyWalidatorAdresuDlaKoszyka(IKoszykiBLL koszyk, IKlient klient);

        bool UruchomRegulyDlaPozycjiKoszyka<T>(IKoszykiBLL koszykKlienta, IKlient zadajacy, List<Komunikat> komunikaty, out Dictionary<long, HashSet<long>> regulyBlokujace, out List<IKoszykPozycja> pozycjeZRegulami) where T : IGrupaZadania;

        (TypUploadu, RodzajPliku) GetUploadAndFileType(RegulaCalegoKoszyka cartField);
    }
}
