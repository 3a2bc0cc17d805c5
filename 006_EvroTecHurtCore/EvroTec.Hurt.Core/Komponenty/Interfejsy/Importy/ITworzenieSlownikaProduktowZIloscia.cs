/*
 * Converts import rows into a map from product code to quantity.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy.Importy
{
    /// <summary>
    /// Zamiana wierszy importu na słownik kod produktu - ilość
    /// </summary>
    public interface ITworzenieSlownikaProduktowZIloscia
    {
        /// <summary>
        /// Messages are added to the dictionary passed by ref, grouped by message kind.
        /// tekstNumeruWiersza labels the row number.
        /// </summary>
        Dictionary<string, decimal> Utworz(IDictionary<int, object[]> wierszeZDanymi, int kolumnaZKodem, int kolumnaZIloscia, ref Dictionary<KomunikatRodzaj, List<Komunikat>> komunikaty, string tekstNumeruWiersza = "Wiersz o numerze");
    }
}
