using System.Collections.Generic;
using System.IO;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.FunkcjonalnosciModulowe.Interface
{
    /// <summary>
    /// Wtyczka (MEF) wczytująca pozycje koszyka z pliku; metadane eksportu: WczytywanieTyp, RozszerzeniePliku,
    /// NazwaPlikuWzorcowego i FriendlyNameAttribute.
    /// </summary>
    public interface IWczytywanieKoszyka
    {
        /// <summary> Pola produktu, po których identyfikator z pliku jest dopasowywany do produktu. </summary>
        HashSet<string> PolaProduktuDoParowania { get; }

        /// <summary> Identyfikator produktu - ilość; błędy wierszy trafiają do komunikatów. </summary>
        Dictionary<string, decimal> PobierzDanePozycjiWczytywanych(Stream dane, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty);
    }
}
