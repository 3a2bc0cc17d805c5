/*
 * Discovers integration templates stored as versioned .cshtml files and caches the result.
 * SetFilesPath must run before PobierzListeSzablonowPlikowIntegracji. That method walks
 * Views/Integracja/<type> under each root for every TypDanychIntegracja value. It parses each file
 * with zaladujSzablonZPliku and merges the versions of the same template. The parent folder name
 * supplies id, name and format, and the file name supplies the version. Parse errors are raised as
 * nested ExceptionTemplateIntegrationFile subclasses, which the list builder logs before skipping
 * the file.
 */
using log4net;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje.PlikiIntegracyjne
{
    public class ObslugaSzablonowPlikowIntegracyjnych : IObslugaSzablonowPlikowIntegracyjnych
    {
        /// <summary>
        /// The logger is looked up on every access. Inside the getter, GetCurrentMethod's
        /// DeclaringType is this class.
        /// </summary>
        private ILog Log => LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Wyjątki

        #region definicja wyjtków
        /// <summary>
        /// Prefixes every message with the offending file path and keeps that path in
        /// PathFileTemplate for handlers.
        /// </summary>
        public abstract class ExceptionTemplateIntegrationFile : Exception
        {
            public String PathFileTemplate { get; }

            public ExceptionTemplateIntegrationFile(String message, String pathFile) : base($"Błąd przetwarzania szablonu z pliku: {pathFile}. {message}")
            {
                this.PathFileTemplate = pathFile;
            }
        }

        public class ExceptionBadId : ExceptionTemplateIntegrationFile
        {
            public ExceptionBadId(String message, String pathFile): base(message, pathFile){}
        }


        public class ExceptionNotCshtmlFile : ExceptionTemplateIntegrationFile
        {
            public ExceptionNotCshtmlFile(String message, String pathFile) : base(message, pathFile) { }
        }

        public class ExceptionBadFormat : ExceptionTemplateIntegrationFile
        {
            public ExceptionBadFormat(String message, String pathFile) : base(message, pathFile) { }
        }

        public class ExceptionBadVersionNumber : ExceptionTemplateIntegrationFile
        {
            public ExceptionBadVersionNumber(String message, String pathFile) : base(message, pathFile) { }
        }


        public class ExceptionDuplicatedTemplate : ExceptionTemplateIntegrationFile
        {
            //  idSzablonu, wersja, format karty
            public ExceptionDuplicatedTemplate(String message, String pathFile) : base(message, pathFile) { }
        }

        #endregion

        #endregion

        /// <summary>
        /// These are the root directories to scan. They stay null until SetFilesPath is called, and
        /// the list builder's foreach requires them to be set.
        /// </summary>
        private String[] sciezkaDoZaladowaniaSzablonow { get; set; }

        /// <summary>
        /// Once filled, this array is returned as is, so later SetFilesPath calls do not change the
        /// result.
        /// </summary>
        private PlikIntegracjiSzablon[] plikIntegracjiSzablony = null;



        #region szablony kart

        /// <summary>
        /// Załaduj szablon z plku cshtml
        /// </summary>
        /// <param name="sciezkaDoPlikuSzablonu"></param>
        /// <param name="typSzablonu"></param>
        /// <param name="numerWersji"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ExceptionNotCshtmlFile"></exception>
        protected PlikIntegracjiSzablon zaladujSzablonZPliku(string sciezkaDoPlikuSzablonu, TypDanychIntegracja typSzablonu, out int numerWersji)
        {
            numerWersji = 0;
            if (String.IsNullOrEmpty(sciezkaDoPlikuSzablonu))
            {
                // The text is passed as the paramName argument of ArgumentNullException.
                throw new ArgumentNullException("Brak podanej ściezki");
            }

            string nazwaPliku = Path.GetFileNameWithoutExtension(sciezkaDoPlikuSzablonu);

            if (!sciezkaDoPlikuSzablonu.EndsWith(".cshtml", StringComparison.InvariantCultureIgnoreCase))
            {
                throw new ExceptionNotCshtmlFile("Nazwa pliku szablonu musi kończyć się na .cshtml", sciezkaDoPlikuSzablonu);
            }

            // DirectoryInfo is used on a file path only to reach Parent, the template's own
            // folder.
            var infoPath = new DirectoryInfo(sciezkaDoPlikuSzablonu);

            // Example folder "12_Lista-cen_F", where F names a FormatDanychIntegracji member. This
            // gives id 12, name "Lista cen" and format F. Fewer than three parts throws
            // IndexOutOfRangeException, and parts past the third are ignored.
            var infoNazwaSzablon = infoPath.Parent.Name.Split('_');

            var plikIntegracjiSzablon = new PlikIntegracjiSzablon();
            // Split always returns at least one element, so First cannot fail.
            if (int.TryParse(infoNazwaSzablon.First(), out var intResult))
            {
                plikIntegracjiSzablon.IdSzablonu = intResult;
            }
            else
            {
                throw new ExceptionBadId("Pierwszy człon nazwy musi być cyfą - a tymczasem jest: " + infoNazwaSzablon[0], sciezkaDoPlikuSzablonu);
            }

            plikIntegracjiSzablon.Szablon = infoNazwaSzablon[1].Replace('-', ' ');

            // Enum.TryParse also accepts numeric text, so "7" passes even if no member has that
            // value.
            if (Enum.TryParse(infoNazwaSzablon[2], out FormatDanychIntegracji formatResult))
            {
                plikIntegracjiSzablon.Format = formatResult;
            }
            else
            {
                throw new ExceptionBadFormat("Trzeci człon ma być formatem - a tymczasem jest: " + infoNazwaSzablon[2], sciezkaDoPlikuSzablonu);
            }

            plikIntegracjiSzablon.typDanych = typSzablonu;

            // File "3.cshtml" gives version 3. The id and format are checked first, so the first
            // bad part decides which exception is thrown.
            if (int.TryParse(nazwaPliku, out int test2Result))
            {
                numerWersji = test2Result;
            }
            else
            {
                throw new ExceptionBadVersionNumber("Nazwa pliku powinna być numerem wersji -a tymczasem jest: " + nazwaPliku + ".", sciezkaDoPlikuSzablonu);
            }

            return plikIntegracjiSzablon;
        }

        public PlikIntegracjiSzablon[] PobierzListeSzablonowPlikowIntegracji()
        {
            if (this.plikIntegracjiSzablony != null)
            {
                return this.plikIntegracjiSzablony;
            }

            List<PlikIntegracjiSzablon> szablonyIntegracji = new List<PlikIntegracjiSzablon>();
            foreach (string sciezkaDoZaladowaniaSzablon in this.sciezkaDoZaladowaniaSzablonow)
            {
                foreach (TypDanychIntegracja typSzablonu in Enum.GetValues(typeof(TypDanychIntegracja)))
                {
                    // A missing type folder is created and skipped, since a new folder holds no
                    // templates yet.
                    string cciezkaDoKartekOfert = Path.Combine(sciezkaDoZaladowaniaSzablon, "Views", "Integracja", typSzablonu.ToString());
                    if (!Directory.Exists(cciezkaDoKartekOfert))
                    {
                        Directory.CreateDirectory(cciezkaDoKartekOfert);
                        continue;
                    }

                    // The search is recursive so that each template sits in its own subfolder.
                    // Files ending with "_off.cshtml" are excluded, matched case-sensitively.
                    var files = Directory.GetFiles(cciezkaDoKartekOfert, "*.cshtml", SearchOption.AllDirectories).Where(x => !x.EndsWith("_off.cshtml"));
                    foreach (string filePath in files)
                    {
                        // pobieramy szablon
                        PlikIntegracjiSzablon szablon = null;
                        int wersja = 0;
                        try
                        {
                            szablon = zaladujSzablonZPliku(filePath, typSzablonu, out wersja);
                        }
                        catch (Exception ex)
                        {
                            // Any exception, including an index error from a short folder name, is
                            // logged, and only this file is skipped.
                            Log.Error("Błąd przetwarzania szablonu integracji: " + filePath, ex);
                            continue;
                        }

                        //jeśli szablon jest, to dodajemy wersję
                        var istniejacySzablon = szablonyIntegracji.FirstOrDefault(x => x.IdSzablonu == szablon.IdSzablonu
                            && x.typDanych == szablon.typDanych
                            && x.Format == szablon.Format
                            && x.Szablon == szablon.Szablon);

                        // A match needs equal id, type, format and name. For example, 1.cshtml and
                        // 2.cshtml in one folder, or the same folder under another root, merge
                        // into one entry. A repeated version number is added again.
                        if (istniejacySzablon != null)
                        {
                            istniejacySzablon.Wersja.Add(wersja);
                            continue;
                        }

                        //jeśli wystąpił szablon o takim samym Id, to logujemy błąd i pomijamy ten szablon
                        if (szablonyIntegracji.Any(x => x.IdSzablonu == szablon.IdSzablonu))
                        {
                            // The same id with a different type, format or name drops the later
                            // template found. The order of roots, enum values and files therefore
                            // decides which template survives.
                            string message = String.Format("Zdublowany szablon integracji - już istnieje inny szablon o takim samym ID: {0} - zmień jego ID (pierwszy człon numeru katalogu) - pomijam ten szablon.", szablon.IdSzablonu);
                            Log.Error(message);
                            continue;
                        }

                        // The version list is created on first sight; later matches append to it.
                        szablon.Wersja = new List<int> { wersja };
                        szablonyIntegracji.Add(szablon);
                    }
                }
            }

            //uporzadkuj wersję w szablonie (od najnowszech)
            foreach (var szablon in szablonyIntegracji)
            {
                // Sorts versions from newest, e.g. [1,3,2] becomes [3,2,1], so Wersja[0] is the
                // highest version.
                szablon.Wersja = szablon.Wersja.OrderByDescending(x => x).ToList();
            }

            // The result is sorted by id and cached. An empty result is cached as a non-null empty
            // array, so no rescan happens.
            this.plikIntegracjiSzablony = szablonyIntegracji.OrderBy(x => x.IdSzablonu).ToArray();

            return this.plikIntegracjiSzablony;
        }


        /// <summary>
        /// Only stores the array reference; call this before the first list request for the paths
        /// to take effect.
        /// </summary>
        public void SetFilesPath(String[] sciezkaDoZaladowaniaSzablonow)
        {
            this.sciezkaDoZaladowaniaSzablonow = sciezkaDoZaladowaniaSzablonow;
        }

        #endregion
    }
}
