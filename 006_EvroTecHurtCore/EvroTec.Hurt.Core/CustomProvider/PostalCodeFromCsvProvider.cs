/*
 * Answers whether an address's postal code appears in a semicolon-separated CSV file whose columns
 * are a country symbol, a from-code and a to-code. WczytajKody reads the file and groups the codes
 * per country into exact values and inclusive ranges. GetPostalCodes keeps that dictionary in the
 * cache under the CSV path, so the file is read only when the cache has no entry for that key.
 * IsPostalCodeInFile strips dashes from the address's code, parses it as an integer and asks the
 * country's RenreDorZbiorKodow whether it holds that number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using System.Linq;
using log4net;
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Core.Komponenty.Interfejsy.Importy;
using EvroTec.Hurt.Model.Custom;
using EvroTec.Hurt.Model48;

namespace EvroTec.Hurt.Core.CustomProvider
{
    public class PostalCodeFromCsvProvider : IPostalCodeFromCsvProvider
    {
        /// <summary>
        /// Not readonly: WczytajKody rewrites it to the absolute path the first time it sees a
        /// relative one.
        /// </summary>
        string _csvPath;
        private readonly ICacheBll _cachebll;
        private readonly IPobieraniePlikow _pobieraniePlikow;
        private readonly IKonwerterCsv _konwerterCsv;
        private readonly ILog _log;

        public PostalCodeFromCsvProvider(string csvPath, ICacheBll cachebll, IPobieraniePlikow pobieraniePlikow , IKonwerterCsv konwerterCsv , ILog log)
        {
            _csvPath = csvPath;
            _cachebll = cachebll;
            _pobieraniePlikow = pobieraniePlikow;
            _konwerterCsv = konwerterCsv;
            _log = log;
        }

        /// <summary>
        /// Builds a case-sensitive dictionary from country symbol to its code set. For example, the
        /// rows "PL;10000;19999", "PL;20000;" and "PL;20000;20000" give "PL" the range 10000..19999
        /// and the exact value 20000, the last value twice.
        /// </summary>
        private Dictionary<string, RenreDorZbiorKodow> WczytajKody()
        {
            // Prefixes the application base directory when the path does not already start with
            // it, and stores the result back in _csvPath, so later calls see the prefixed path.
            if (!_csvPath.StartsWith(AppDomain.CurrentDomain.BaseDirectory))
            {
                _csvPath = AppDomain.CurrentDomain.BaseDirectory + _csvPath;
            }

            var dane = _pobieraniePlikow.PobierzPlikTekstowyDopasowujacKodowanie(_csvPath);
            var naglowki = new[] { "SymbolKraju", "KodPocztowyOd", "KodPocztowyDo" };
            var result = _konwerterCsv.KonwertujDaneCsv(dane, ";", naglowki, '"', false);
            var zbioryDlaKraju = new Dictionary<string, RenreDorZbiorKodow>();
            foreach (DataRow row in result.Rows)
            {
                var kraj = row[0].ToString();//SymbolKraju
                // If the from-code does not parse, odKod stays 0 and is stored like any other
                // value.
                int.TryParse(row[1].ToString(), out var odKod);
                int? doKod = null;
                if (int.TryParse(row[2].ToString(), out var tmp))
                    doKod = tmp;

                
                if (!zbioryDlaKraju.TryGetValue(kraj, out var zbiorKodow))
                {
                    zbiorKodow = new RenreDorZbiorKodow();
                    zbioryDlaKraju.Add(kraj, zbiorKodow);
                }
                // A missing or unparsable to-code, or one equal to the from-code, makes the row a
                // single exact code rather than a one-value range.
                if (doKod != null && doKod != odKod)
                {
                    var przedzial = new RenreDorPrzedzialKodow(odKod, doKod.Value);
                    zbiorKodow.Przedzial.Add(przedzial);
                }
                else
                {
                    zbiorKodow.Dokladne.Add(odKod);
                }
            }
            return zbioryDlaKraju;
        }

        private Dictionary<string, RenreDorZbiorKodow> GetPostalCodes()
        {
            // _csvPath is read as the cache key before the loader runs, and the loader is only
            // invoked when no entry exists for that key.
            var getOrAdd = _cachebll.GetOrAddImmortal(WczytajKody, _csvPath);
            return getOrAdd;
        }

        /// <summary>
        /// Returns false for a null address, a missing or blank country symbol, a country absent
        /// from the file, or a postal code that is not an integer once dashes are removed. The
        /// symbol must match the file's spelling exactly, because the dictionary compares keys
        /// case-sensitively. The code set is loaded before any of these checks.
        /// </summary>
        public bool IsPostalCodeInFile(AddressDto koszykAdres)
        {
            var symbol = koszykAdres?.Country?.Symbol;
            var naglowkiZPlikCsv = GetPostalCodes();

            if (string.IsNullOrWhiteSpace(symbol) || !naglowkiZPlikCsv.TryGetValue(symbol, out var zbiorKodow))
            {
                return false;
            }

            // For example, "01-234" becomes "01234" and parses to 1234, the same number a file
            // entry of 01234 yields, so leading zeros do not matter on either side. A null
            // PostalCode stays null, fails the parse and is logged.
            var codeString = koszykAdres.PostalCode?.Replace("-", "").Trim();
            if (!int.TryParse(codeString, out var intCode))
            {
                _log.Error("Błąd parsowania kodu pocztowego: " + codeString);
                return false;
            }
            return zbiorKodow.JestKod(intCode);
        }
    }
    /// <summary>
    /// Holds one country's codes as a list of exact values and a list of inclusive ranges; both
    /// lists are searched linearly.
    /// </summary>
    public class RenreDorZbiorKodow
    {
        public RenreDorZbiorKodow()
        {
            Przedzial = new List<RenreDorPrzedzialKodow>();
            Dokladne = new List<int>();
        }
        /// <summary>
        /// Stores a range whose ends are equal as an exact value, so JestKod finds it in Dokladne
        /// without scanning ranges.
        /// </summary>
        public void Dodaj(RenreDorPrzedzialKodow add)
        {
            if (add.Od == add.Do)
            {
                Dokladne.Add(add.Od);
                return;
            }
            Przedzial.Add(add);
        }

        public void Dodaj(int add)
        {
            Dokladne.Add(add);
        }

        public List<RenreDorPrzedzialKodow> Przedzial { get; set; }
        public List<int> Dokladne { get; set; }

        /// <summary>
        /// Checks the exact values first and then each range in turn, stopping at the first range
        /// that contains i; with no match in either list the result is false.
        /// </summary>
        public bool JestKod(int i)
        {
            var czyJest = Dokladne.Contains(i);
            if (czyJest)
                return czyJest;
            foreach (var zakres in Przedzial)
            {
                czyJest = zakres.Beetwen(i);
                if (czyJest)
                    break;
            }
            return czyJest;
        }
    }

    public class RenreDorPrzedzialKodow
    {
        public RenreDorPrzedzialKodow(int od, int dDo)
        {
            Od = od;
            Do = dDo;
        }

        public int Od { get; set; }
        public int Do { get; set; }

        /// <summary>
        /// Inclusive at both ends: with Od 10000 and Do 19999, both 10000 and 19999 match. If Od is
        /// greater than Do, no value matches.
        /// </summary>
        public bool Beetwen(int i)
        {
            return Od <= i && i <= Do;
        }
    }
}
