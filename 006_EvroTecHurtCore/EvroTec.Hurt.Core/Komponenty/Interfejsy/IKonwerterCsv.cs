/*
 * Turns CSV text into a DataTable, or builds a CsvHelper reader over a stream that uses the same
 * separator and quoting options.
 */
using System.Data;
using System.IO;
using CsvHelper;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Zamiana danych CSV na tabelę danych
    /// </summary>
    public interface IKonwerterCsv
    {
        /// <summary>
        /// By default the text qualifier is a double quote and CSV format errors are not ignored.
        /// </summary>
        DataTable KonwertujDaneCsv(string zawartoscPlikuCsv, string separatorKolumn, string[] pozadanaListaKolumn, char kwalifikatorTekstu = '\"', bool ignorujBledyFormatuCsv = false);

        CsvReader UtworzReaderCsv(string separatorKolumn, StreamReader streamReader, char kwalifikatorTekstu, bool ignorujBledyFormatuCsv = false);
    }
}
