using System;
using System.Collections.Generic;
using ServiceStack.DataAnnotations;
using ServiceStack.Text;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Zadanie z tabeli Zadanie: moduł, reguła lub warunek zbudowany z parametrów dynamicznych.
    /// Pola oznaczone [Ignore] nie są kolumnami: czytają i zapisują wartość w ParametryDynamiczne pod swoją nazwą.
    /// </summary>
    public class Zadanie
    {
        public Zadanie()
        {
            ParametryDynamiczne = new Dictionary<string, object>();
        }

        /// <summary>
        /// Kopia zadania (słownik parametrów dynamicznych jest kopiowany, nie współdzielony).
        /// </summary>
        public Zadanie(Zadanie x)
        {
            Id = x.Id;
            TypZadania = x.TypZadania;
            TypWlasciwy = x.TypWlasciwy;
            ParentId = x.ParentId;
            ParentTyp = x.ParentTyp;
            Nazwa = x.Nazwa;
            ParametryDynamiczne = x.ParametryDynamiczne == null ? new Dictionary<string, object>() : new Dictionary<string, object>(x.ParametryDynamiczne);
            PowodBlokady = x.PowodBlokady;
            ModulKolejnosc = x.ModulKolejnosc;
            Komentarz = x.Komentarz;
            Usuniete = x.Usuniete;
        }

        [AutoIncrement]
        public long Id { get; set; }

        public virtual TypZadania TypZadania { get; set; }

        /// <summary> Typ modułu budowanego z zadania. </summary>
        public Type TypWlasciwy { get; set; }

        /// <summary> Zadanie nadrzędne (dla warunku: jego reguła). </summary>
        public long? ParentId { get; set; }

        public Type ParentTyp { get; set; }

        public string Nazwa { get; set; }

        /// <summary> Wartości pól modułu (nazwa pola - wartość), zapisywane w bazie jako JSV. </summary>
        public Dictionary<string, object> ParametryDynamiczne { get; set; }

        /// <summary> Ścieżka dezaktywacji: moduły, przez które zadanie zostało wyłączone. </summary>
        public List<PowodBlokady> PowodBlokady { get; set; }

        public int ModulKolejnosc { get; set; }

        public string Komentarz { get; set; }

        public bool Usuniete { get; set; }

        [Ignore]
        public bool Aktywne
        {
            get { return PobierzParametr<bool>(nameof(Aktywne)); }
            set { UstawParametr(nameof(Aktywne), value); }
        }

        [Ignore]
        public DateTime? OstatnieUruchomienieStart
        {
            get { return PobierzParametr<DateTime?>(nameof(OstatnieUruchomienieStart)); }
            set { UstawParametr(nameof(OstatnieUruchomienieStart), value); }
        }

        [Ignore]
        public DateTime? OstatnieUruchomienieKoniec
        {
            get { return PobierzParametr<DateTime?>(nameof(OstatnieUruchomienieKoniec)); }
            set { UstawParametr(nameof(OstatnieUruchomienieKoniec), value); }
        }

        [Ignore]
        public bool WymusUruchomieniePrzyNastepnejSynchronizacji
        {
            get { return PobierzParametr<bool>(nameof(WymusUruchomieniePrzyNastepnejSynchronizacji)); }
            set { UstawParametr(nameof(WymusUruchomieniePrzyNastepnejSynchronizacji), value); }
        }

        [Ignore]
        public int? MozeDzialacOdGodziny
        {
            get { return PobierzParametr<int?>(nameof(MozeDzialacOdGodziny)); }
            set { UstawParametr(nameof(MozeDzialacOdGodziny), value); }
        }

        [Ignore]
        public int? MozeDzialacDoGodziny
        {
            get { return PobierzParametr<int?>(nameof(MozeDzialacDoGodziny)); }
            set { UstawParametr(nameof(MozeDzialacDoGodziny), value); }
        }

        /// <summary>
        /// Wartość parametru dynamicznego; po odczycie z bazy wartości są tekstem JSV, więc tekst jest zamieniany na typ pola.
        /// </summary>
        private T PobierzParametr<T>(string nazwa)
        {
            if (ParametryDynamiczne == null || !ParametryDynamiczne.TryGetValue(nazwa, out var wartosc) || wartosc == null)
            {
                return default;
            }
            if (wartosc is T wartoscTypu)
            {
                return wartoscTypu;
            }
            return TypeSerializer.DeserializeFromString<T>(wartosc.ToString());
        }

        private void UstawParametr(string nazwa, object wartosc)
        {
            if (ParametryDynamiczne == null)
            {
                ParametryDynamiczne = new Dictionary<string, object>();
            }
            ParametryDynamiczne[nazwa] = wartosc;
        }
    }
}
