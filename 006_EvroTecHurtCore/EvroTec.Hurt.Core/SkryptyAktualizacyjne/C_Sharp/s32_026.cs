/*
 * Moves invoice PDFs from their hashed file names to GUID names and records each GUID on its
 * HistoriaDokumentu row. For every matching row, the old name is rebuilt from the document name,
 * client id and document id, and looked up under fakturyPdf in the application base directory. A
 * file that exists is moved to a new GUID name in the same folder. DokumentPdf is set only after
 * that move. A failed move throws and ends the run, and rows handled earlier keep their changes.
 */
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_026 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
            // LIKE without a wildcard matches only the whole value 'faktura'.
            List<HistoriaDokumentu> historiaFaktur = Calosc.DostepDane.DbORM.SqlList<HistoriaDokumentu>(@"select * from HistoriaDokumentu where rodzaj like 'faktura' ");
            if(!historiaFaktur.Any())
                return;

            foreach (var dokument in historiaFaktur)
            {

                // Rows with no file under the old name are skipped and keep their DokumentPdf.
                if (JestPdf(dokument, out string staraSciezka))
                {
                    Guid? nazwaDokumentuPdf = Guid.NewGuid();

                    string nowaSciezka = PobierzSciezkeDoDokumentuPdfNew(nazwaDokumentuPdf);

                    // The column is updated only after the move returns; a failed move throws
                    // instead, so this row keeps its old value.
                    if (PodmienNazwyPlikuPdf(staraSciezka, nowaSciezka))
                    {
                        dokument.DokumentPdf = nazwaDokumentuPdf;
                        var uaktualnienieHistiriDokumentu = Calosc.DostepDane.DbORM.UpdateOnly(new HistoriaDokumentu { DokumentPdf = dokument.DokumentPdf }, x => x.DokumentPdf, wpisy => wpisy.Id == dokument.Id);
                    }
                }
            }
        }

        public static string StaraMetodaSciezkaDoPdf(string nazwaDokumentu, long klientId, long idDokumentu)
        {
            // The old name is built from the document name, client id and document id,
            // concatenated with no separator. That text is passed through
            // WygenerujIDObiektuSHAWersjaLong, and ".pdf" is appended.
            var value = $@"{nazwaDokumentu}{klientId}{idDokumentu}".WygenerujIDObiektuSHAWersjaLong();
            return $@"{value}.pdf";
        }


        private bool JestPdf(HistoriaDokumentu dokument, out string sciezka)
        {
            sciezka = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fakturyPdf", StaraMetodaSciezkaDoPdf(dokument.NazwaDokumentu, dokument.KlientId, dokument.Id));
            return File.Exists(sciezka);
        }

        private bool PodmienNazwyPlikuPdf(string staraSciezka, string nowaSciezka)
        {
            try
            {

                File.Move(staraSciezka, nowaSciezka);

                return true;
            }
            catch (Exception e)
            {
                throw new Exception($@"Błąd podczas zmiany nazwy pliku. Błąd: {e}");
            }
        }

        /// <summary>
        /// Returns null only for a null Guid; Uruchom always passes a fresh one.
        /// </summary>
        public string PobierzSciezkeDoDokumentuPdfNew(Guid? nazwaDokumentuPdf)
        {
            if (nazwaDokumentuPdf != null)
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fakturyPdf", $@"{nazwaDokumentuPdf}.pdf");

            return null;
        }
    }
}
