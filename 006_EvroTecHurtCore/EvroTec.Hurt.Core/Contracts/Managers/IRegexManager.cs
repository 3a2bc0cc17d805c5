using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  /// <summary>
  /// PobierzRegexy returns three results: its return value and two out parameters. sposobSzukania
  /// comes after the out parameters, so callers pass it last.
  /// </summary>
  public interface IRegexManager
  {
    /// <summary>
    /// Works on a plain string. OczyscFrazeWgRegexa instead needs a ready Regex, such as one from
    /// ZbudujRegex.
    /// </summary>
    string RegexDodanieSpacjiDoFrazyZLiczba(string fraza);

    /// <summary>
    /// Oczyszcza fraze i przygotowuje ja do regexa; działa na stringform
    /// </summary>
    /// <param name="fraza"></param>
    /// <returns></returns>
    string OczyscFrazePrzygotujDoRegexa(string fraza);

    /// <summary>
    /// Zwraca stringform do regexa w oparciu o case wyszukiwania.
    /// </summary>
    /// <param name="szukanaFraza">Szukana fraza.</param>
    /// <param name="frazaDokladne">Fraza z ograniczeniami.</param>
    /// <param name="frazaZawiera">Fraza z gwiazdkami (czesciowe dopasowanie).</param>
    /// <param name="sposobSzukania">Sposób szukania.</param>
    /// <returns>Frazaform.</returns>
    string PobierzRegexy(string szukanaFraza, out List<string> frazaDokladne, out string frazaZawiera, SposobSzukaniaProduktow sposobSzukania);

    /// <summary>
    /// Zbudowanie regex'a z Regex formy.
    /// </summary>
    /// <param name="reg">Regex forma.</param>
    /// <returns>Regex.</returns>
    Regex ZbudujRegex(string reg);

    /// <summary>
    /// Zwraca oczyszczona fraze wg regex'a.
    /// </summary>
    /// <param name="fraza">Fraza.</param>
    /// <param name="regex">Wyrażenie regularne.</param>
    /// <returns>Stringform.</returns>
    string OczyscFrazeWgRegexa(string fraza, Regex regex);
  }
}
