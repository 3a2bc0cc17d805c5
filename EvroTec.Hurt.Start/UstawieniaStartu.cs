using System;
using System.Collections.Specialized;
using System.IO;
using EvroTec.Hurt.Core.BLL.WalidatoryAdresow.FedEx.Models;

namespace EvroTec.Hurt.Start
{
    /// <summary>
    /// Ustawienia startu platformy: plik bazy danych i katalog wdrożenia (w nim Pluginy).
    /// Program czyta je z appSettings swojego App.config; ścieżki względne liczone są od katalogu programu.
    /// </summary>
    public class UstawieniaStartu
    {
        public const string KluczPlikBazyDanych = "PlikBazyDanych";
        public const string KluczKatalogWdrozenia = "KatalogWdrozenia";
        public const string KluczPlikKodowPocztowych = "PlikKodowPocztowych";
        public const string KluczFedExClientId = "FedExClientId";
        public const string KluczFedexSecretKey = "FedexSecretKey";

        /// <summary> Plik bazy SQLite (podłączany jako dbo); tworzony przy pierwszym starcie. </summary>
        public string PlikBazyDanych { get; set; }

        /// <summary> Katalog wdrożenia, z którego ładowane są wtyczki (podkatalog Pluginy). </summary>
        public string KatalogWdrozenia { get; set; }

        /// <summary> Plik CSV zakresów kodów pocztowych (PostalCodeFromCsvProvider), w katalogu programu. </summary>
        public string PlikKodowPocztowych { get; set; }

        /// <summary> Dane logowania do FedEx (FedExExternalAddressValidator), obok adresu FedExUrl. </summary>
        public FedExConfig FedEx { get; set; } = new FedExConfig();

        /// <summary> Co ile uruchamiać moduły platformy raz dzienne. </summary>
        public TimeSpan OdstepUruchomienModulow { get; set; } = TimeSpan.FromDays(1);

        public string ConnectionString => "Data Source=" + PlikBazyDanych;

        public static UstawieniaStartu ZAppSettings(NameValueCollection appSettings)
        {
            string katalogProgramu = AppDomain.CurrentDomain.BaseDirectory;
            return new UstawieniaStartu
            {
                PlikBazyDanych = Path.GetFullPath(Path.Combine(katalogProgramu, appSettings[KluczPlikBazyDanych] ?? "EvroTecHurt.db")),
                KatalogWdrozenia = Path.GetFullPath(Path.Combine(katalogProgramu, appSettings[KluczKatalogWdrozenia] ?? ".")),
                PlikKodowPocztowych = Path.GetFullPath(Path.Combine(katalogProgramu, appSettings[KluczPlikKodowPocztowych] ?? "kody-pocztowe.csv")),
                FedEx = new FedExConfig { FedExClientId = appSettings[KluczFedExClientId], FedexSecretKey = appSettings[KluczFedexSecretKey] }
            };
        }
    }
}
