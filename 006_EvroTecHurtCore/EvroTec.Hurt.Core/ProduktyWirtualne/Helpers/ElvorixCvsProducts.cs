/*
 * Reads one or more semicolon-delimited CSV files and maps each data row to an
 * ElvorixVirtualProduct, keeping the combined list on the instance for later calls. File paths
 * come from the constructor; without them, the built-in relative paths that exist under the
 * application base directory are used. Each file's header row is checked against a fixed column
 * set plus extra feature headers taken from configuration, and a missing column aborts with an
 * exception. A row is skipped and logged when its configured required field is empty or its new
 * part number was already added. Values under the extra headers go into the product's Features
 * dictionary.
 */
using CsvHelper;
using CsvHelper.Configuration;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ProduktyWirtualne.Models;
using EvroTec.Hurt.Model.Extensions;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.UnityDependencyResolver;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Core.ProduktyWirtualne.Helpers
{
    public class ElvorixCvsProducts : IConvertCvsToVirtualProductService
    {
        readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private const string PartNumber = "Part number";
        private const string NewPartNumber = "New Part number";
        private const string NewName = "New name";
        private const string NewEan = "New Ean";
        private const string NewPcd = "New PCD";
        private const string NewEt = "New ET";
        private const string NewRetailNet = "New Detaliczna netto";
        private const string NewLevel1Net = "New Level 1 Netto";
        private const string NewMinimalRetialnet = "New Minimum Retail Price netto";
        private const string Color = "color";
        private const string NewCb = "New CB";
        private const string NewPic = "New Pic";
        private const string NewProductCardColor = "New ProductCard Color";
        private const string NewColor = "New Color";
        private const string NewDescription = "New Opis";
        private const string NewYt = "New YT";
        private const string New3d = "New 3d";
        private const string Metka = "Metka";

        /// <summary>
        /// Every one of these columns must be present in each file, matched case-insensitively
        /// after trimming, or SetHeaders throws.
        /// </summary>
        private static readonly string[] _cvsColumnsHeaders =
        {
            PartNumber,
            NewPartNumber,
            NewName,
            NewEan,
            NewPcd,
            NewEt,
            NewRetailNet,
            NewLevel1Net,
            NewMinimalRetialnet,
            Color,
            NewCb,
            NewPic,
            NewProductCardColor,
            NewColor,
            NewDescription,
            NewYt,
            New3d,
            Metka
        };

        /// <summary>
        /// Fallback files are written with backslashes, which GetFilePaths converts to the platform
        /// separator before resolving them.
        /// </summary>
        private string[] _fileWithData =
        {
            @"Zasoby\Obrazki\produkty-wirtualne\danebmfcvr.csv",
            @"Zasoby\Obrazki\produkty-wirtualne\danebmfjr.csv",
            @"Zasoby\Obrazki\produkty-wirtualne\daneCF.csv"
        };

        /// <summary>
        /// A list that is null or empty is not treated as cached, so a run that produced no
        /// products reads the files again on the next call.
        /// </summary>
        private List<ElvorixVirtualProduct> _productsFromCvs;
        private string[] _filePathsCSV;

        /// <summary>
        /// Passing null or an empty array makes GetFilePaths use the built-in fallback files.
        /// </summary>
        public ElvorixCvsProducts(string[] filePathsCsv = null)
        {
            _filePathsCSV = filePathsCsv;
        }

        public List<T> ProcessCvs<T>()
        {
            // The "as" cast yields null for any T other than ElvorixVirtualProduct.
            return ProcessCvs() as List<T>;
        }

        private List<ElvorixVirtualProduct> ProcessCvs()
        {
            if (!_productsFromCvs.IsNullOrEmpty())
            {
                return _productsFromCvs;
            }

            string[] path = GetFilePaths();
            // Each file appends into this same list, so the duplicate check also spans files: the
            // first file containing a new part number wins.
            _productsFromCvs = new List<ElvorixVirtualProduct>();

            foreach (string filePath in path)
            {
                GetDataFromFile(filePath, ref _productsFromCvs);
            }

            return _productsFromCvs;
        }

        /// <summary>
        /// Metoda pobiera dane z pliku, a nastepnie mapuje je do modelu :)
        /// </summary>
        private void GetDataFromFile(string path, ref List<ElvorixVirtualProduct> products)
        {
            // Configuration is fetched on every file read, so changes to the feature headers or
            // the required field apply to the next file.
            IConfigBLL configProvider = Resolver.Resolve<IConfigBLL>();
            Dictionary<string, int> headers = new Dictionary<string, int>();
            var source = File.ReadAllText(path);
            // Parsing uses invariant culture, skips blank lines and trims fields.
            var config = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                IgnoreBlankLines = true,
                HasHeaderRecord = true,
                TrimOptions = TrimOptions.Trim,
                Delimiter = ";"
            };

            //robimy to za kazdym wywolaniem bo nie mam pewnosci czy ta metoda bedzie uzywna tylko w jednym miejscu
            string[] headersFromConfig = configProvider.ElvorixCsvHeadersForFeartures.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // The required field is looked up directly by header name through the reader, not
            // through the validated column map, so it need not be one of the checked columns.
            string requiredValueFromCsv = configProvider.ElvorixRequiredProductFieldFromCsv;

            using (StringReader textReader = new StringReader(source))
            {
                using (CsvReader reader = new CsvReader(textReader, config))
                {
                    // Consumes the header row first, so the loop below sees only data rows.
                    SetHeaders(headers, headersFromConfig, reader);

                    while (reader.Read())
                    {
                        // Values are read by the column index recorded in SetHeaders, not by name,
                        // which makes the matching case-insensitive.
                        string newPartNumber = reader[headers[NewPartNumber]];

                        if (string.IsNullOrEmpty(reader[requiredValueFromCsv]))
                        {
                            var row = reader.Parser.Row;
                            log.Info($"Pomijam wiersz:{row} ponieważ nie ma uzupełnionego wymaganego pola: {requiredValueFromCsv}.");
                            continue;
                        }

                        // The linear scan over all collected products makes duplicate detection
                        // grow with the square of the row count.
                        if (_productsFromCvs.Any(x => x.NewPartNumber == newPartNumber))
                        {
                            log.Info($"Pomijam produkt newPartNumber = {newPartNumber} ponieważ, już został dodany do kolekcji.");
                            continue;
                        }

                        ElvorixVirtualProduct product = new ElvorixVirtualProduct()
                        {
                            PartNumber = reader[headers[PartNumber]],
                            NewName = reader[headers[NewName]],
                            NewPartNumber = newPartNumber,
                            NewEan = reader[headers[NewEan]],
                            NewPcd = reader[headers[NewPcd]],
                            NewEt = reader[headers[NewEt]],
                            Color = reader[headers[Color]],
                            NewCb = reader[headers[NewCb]],
                            NewPic = reader[headers[NewPic]],
                            NewPriceNetRetail = reader[headers[NewRetailNet]].ToDecimal(),
                            NewLevel1PriceNet = reader[headers[NewLevel1Net]].ToDecimal(),
                            NewMinimumRetailPriceNet = reader[headers[NewMinimalRetialnet]].ToDecimal(),
                            NewProductCardColor = reader[headers[NewProductCardColor]],
                            NewColor = reader[headers[NewColor]],
                            NewDescription = reader[headers[NewDescription]],
                            NewYt = reader[headers[NewYt]],
                            New3d = reader[headers[New3d]],
                        };

                        // Feature values are read by the configured header name, and empty ones
                        // are left out.
                        if (!headersFromConfig.IsNullOrEmpty())
                        {
                            var propertyDictionary = new Dictionary<string, string>();
                            foreach (string header in headersFromConfig)
                            {
                                string valueForHeader = reader[header];
                                if (!string.IsNullOrEmpty(valueForHeader))
                                {
                                    propertyDictionary.Add(header, valueForHeader);
                                }
                            }

                            // Null rather than an empty dictionary marks a row with no feature
                            // values.
                            product.Features = propertyDictionary.IsNullOrEmpty() ? null : propertyDictionary;
                        }

                        products.Add(product);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the first record as the header and records, for each recognised column, its index
        /// under the canonical name from the expected list. Two file columns matching the same name
        /// make Dictionary.Add throw. Any expected name left unmatched raises an ArgumentException
        /// listing them all.
        /// </summary>
        private static void SetHeaders(Dictionary<string, int> headers, string[] headersFromConfig, IReader reader)
        {
            reader.Read();
            reader.ReadHeader();
            //sprawdzamy czy mamy potrzebne nam naglowki
            string[] headersToCheck = headersFromConfig.IsNullOrEmpty() ? _cvsColumnsHeaders : _cvsColumnsHeaders.Union(headersFromConfig).ToArray();

            //zapisujemy sobie odczytane naglowki z numerem kolumny
            for (int i = 0; i < reader.Context.Reader.HeaderRecord.Length; i++)
            {
                string nazwaNaglowka = (reader.Context.Reader.HeaderRecord[i] ?? string.Empty).Trim();
                string header = headersToCheck.FirstOrDefault(x => string.Equals(x, nazwaNaglowka, StringComparison.CurrentCultureIgnoreCase));
                if (!string.IsNullOrWhiteSpace(header))
                {
                    headers.Add(header, i);
                }
            }

            // The keys are the canonical names taken from headersToCheck, so a plain Except finds
            // exactly the names not seen in the file.
            string[] brakujaceNaglowki = headersToCheck.Except(headers.Keys).ToArray();

            if (!brakujaceNaglowki.IsNullOrEmpty())
            {
                throw new ArgumentException("Brak kolumn: " + string.Join("; ", brakujaceNaglowki));
            }
        }

        /// <summary>
        /// Returns the constructor paths unchanged when given. Otherwise it keeps only the fallback
        /// files that exist, throwing FileNotFoundException with every fallback path when none are
        /// found.
        /// </summary>
        private string[] GetFilePaths()
        {
            if (!_filePathsCSV.IsNullOrEmpty())
            {
                return _filePathsCSV;
            }

            var filePaths = new List<string>();
            foreach (var filePath in _fileWithData)
            {
                // Paths are resolved against the application base directory, not the current
                // working directory.
                var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filePath.Replace('\\', Path.DirectorySeparatorChar));
                if (File.Exists(path))
                {
                    filePaths.Add(path);
                }
            }

            if (!filePaths.Any())
            {
                throw new FileNotFoundException(
                    string.Join("\r\n", _fileWithData));
            }

            return filePaths.ToArray();
        }
    }
}
