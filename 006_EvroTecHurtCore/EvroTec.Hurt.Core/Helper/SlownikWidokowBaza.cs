using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Model.Slowniki;

namespace EvroTec.Hurt.Core.Helper
{
    /// <summary>
    /// Słownik widoków (plików .cshtml) z podkatalogu Views aplikacji; nazwa i wartość to nazwa pliku bez rozszerzenia.
    /// </summary>
    public abstract class SlownikWidokowBaza : SlownikBazowy
    {
        /// <summary> Podkatalog katalogu Views (separator '\'). </summary>
        protected abstract string SciezkaWidokow { get; }

        protected override Dictionary<string, object> WygenerujSlownik
        {
            get
            {
                var katalog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Views",
                    SciezkaWidokow.Replace('\\', Path.DirectorySeparatorChar));
                if (!Directory.Exists(katalog))
                {
                    return new Dictionary<string, object>();
                }

                return Directory.GetFiles(katalog, "*.cshtml")
                    .Select(Path.GetFileNameWithoutExtension)
                    .OrderBy(x => x)
                    .ToDictionary(x => x, x => (object)x);
            }
        }
    }
}
