using System;

namespace EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy
{
    /// <summary>
    /// Klasa bazowa modułów synchronizacji.
    /// </summary>
    public abstract class ModulSynchronizacji_KlasaBazowa : ModulStworzonyNaPodstawieZadania
    {
        public string Komentarz { get; set; }

        public bool WymusUruchomieniePrzyNastepnejSynchronizacji { get; set; }

        /// <summary> Godzina (0-24), od której moduł może działać. </summary>
        public int? MozeDzialacOdGodziny { get; set; }

        /// <summary> Godzina (0-24), do której moduł może działać. </summary>
        public int? MozeDzialacDoGodziny { get; set; }

        public DateTime? OstatnieUruchomienieStart { get; set; }

        public DateTime? OstatnieUruchomienieKoniec { get; set; }
    }
}
