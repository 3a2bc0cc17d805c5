using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model.Slowniki
{
    /// <summary>
    /// Słownik wartości pól edytowanych w adminie. Klasa pochodna nadpisuje jedną z metod,
    /// pozostałe wyliczają się z niej:
    /// WygenerujSlownik (nazwa -> wartość), GetDictionary i PobierzSlownik (wartość -> nazwa).
    /// </summary>
    public abstract class SlownikBazowy
    {
        protected virtual Dictionary<string, object> WygenerujSlownik
        {
            get
            {
                return GetDictionary().ToDictionary(x => x.Value, x => (object)x.Key);
            }
        }

        public virtual Dictionary<string, string> GetDictionary()
        {
            return PobierzSlownik();
        }

        public virtual Dictionary<string, string> PobierzSlownik()
        {
            return WygenerujSlownik.ToDictionary(x => x.Value.ToString(), x => x.Key);
        }
    }
}
