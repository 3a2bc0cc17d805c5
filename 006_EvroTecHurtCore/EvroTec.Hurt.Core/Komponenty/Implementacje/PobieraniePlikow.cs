/*
 * Downloads a resource over HTTP with WebClient, either as raw bytes or as text. For text, each
 * encoding in turn is tried until the decoded text passes the Polish-character check.
 */
using log4net;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using static EvroTec.Hurt.Helpers.Tools;
using System.Net;
using System.Reflection;
using System.Text;

namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class PobieraniePlikow : IPobieraniePlikow
    {
        private readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public byte[] PobierzPlik(string url)
        {
            log.Debug("Pobieranie pliku z url: " + url);
            using (var client = new WebClient())
            {
                return client.DownloadData(url);
            }
        }

        public string PobierzPlikTekstowyDopasowujacKodowanie(string url)
        {
            log.Debug("Pobieranie pliku z url: " + url);
            return DopasujKodowaniePlikuPodczasPobierania(url);
        }

        /// <summary>
        /// May send up to four separate requests, decoding as UTF-8, ASCII, windows-1250 and then
        /// Encoding.Default. The first result for which CzyWTekscieWystepujaPolskieZnaki is true is
        /// returned. The Encoding.Default result is returned without the check.
        /// </summary>
        private string DopasujKodowaniePlikuPodczasPobierania(string adres)
        {
            string fileContent = null;
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                fileContent = client.DownloadString(adres);

                if (PobierzInstancje.CzyWTekscieWystepujaPolskieZnaki(fileContent))
                    return fileContent;

                client.Encoding = Encoding.ASCII;
                fileContent = client.DownloadString(adres);

                if (PobierzInstancje.CzyWTekscieWystepujaPolskieZnaki(fileContent))
                    return fileContent;

                client.Encoding = Encoding.GetEncoding("windows-1250");
                fileContent = client.DownloadString(adres);
                if (PobierzInstancje.CzyWTekscieWystepujaPolskieZnaki(fileContent))
                    return fileContent;

                client.Encoding = Encoding.Default;
                fileContent = client.DownloadString(adres);
                return fileContent;
            }
        }
    }
}
