/*
 * For TrescKolumna rows whose TypWlasciwy equals one quoted type name, this replaces the print
 * format "Subiekt EPP-Windows1250" in the DostepneFormatyWydruku entry of ParametryDynamiczne with
 * "Subiekt EPP bez zakładania kartotek-Windows1250". It then saves ParametryDynamiczne through
 * UpdateOnly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s52_004 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Calosc bazy danych
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(EvroTec.Hurt.Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            // The compared literal includes the enclosing double quotes, so a value matches only
            // when it is stored with those quotes.
            var elementyWKtorychMogaWystapicZmiany = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(@"SELECT * FROM TrescKolumna where TypWlasciwy = '""EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.Dokumenty, EvroTec.Hurt.Web.Site2""'");


            string stareNazwyFormatu = "Subiekt EPP-Windows1250";

            foreach (var trescKolumna in elementyWKtorychMogaWystapicZmiany)
            {
                var parametry = trescKolumna.ParametryDynamiczne;



                // Rows without this key are skipped and not written.
                if (parametry.TryGetValue("DostepneFormatyWydruku", out var t))
                {
                    // Parsing into a HashSet collapses duplicate format names.
                    var formatyWydruku = JsvReader<HashSet<string>>.Parse(t.ToString());

                    if (formatyWydruku.Contains(stareNazwyFormatu))
                    {
                        formatyWydruku.Add("Subiekt EPP bez zakładania kartotek-Windows1250");
                        formatyWydruku.Remove(stareNazwyFormatu);
                    }

                    // The entry now holds the parsed set instead of the original JSV text.
                    parametry["DostepneFormatyWydruku"] = formatyWydruku;

                    // Every row that has the key is written back, whether or not it held the old
                    // name.
                    Calosc.DostepDane.DbORM.UpdateOnly(new TrescKolumna { ParametryDynamiczne = parametry }, x => x.ParametryDynamiczne, x => x.Id == trescKolumna.Id);

                }

            }
        }
    }
}
