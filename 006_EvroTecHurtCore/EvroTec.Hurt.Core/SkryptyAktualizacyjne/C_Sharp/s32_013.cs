/*
 * Converts the raw Marginesy and Paddingi strings of TrescWiersz and TrescKolumna into serialized
 * CssMarginesyPaddingi objects. Uruchom runs the same conversion once per table and passes the
 * table name through nameof. Each pass selects rows with at least one of the two values set,
 * parses both into objects, and writes them back in one batched UPDATE.
 */
using System;
using System.Linq;
using System.Text;
using CaloscBll = EvroTec.Hurt.Core.BLL.BllBaza<EvroTec.Hurt.Core.BLL.EvrotecBllCalosc>;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using System.Linq.Expressions;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DataTransferObjects;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using ServiceStack;
using ServiceStack.OrmLite;
using ServiceStack.Text;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_013 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = CaloscBll.PobierzInstancje;

        private class TrescWspolnaPomoc
        {
            public long Id { get; set; }
            public string Marginesy { get; set; }
            public string Paddingi { get; set; }

            public CssMarginesyPaddingi MarginesyObiekt { get; set; }
            public CssMarginesyPaddingi PaddingiObiekt { get; set; }
        }

        public void Uruchom(IQueryWrapper dbContext)
        {
            KonwertujStylCssTresciNaObiekt(nameof(TrescWiersz));
            KonwertujStylCssTresciNaObiekt(nameof(TrescKolumna));
        }

        /// <summary>
        /// typObiektu is used as the table name, so it must name a table with Id, Marginesy and
        /// Paddingi columns.
        /// </summary>
        private void KonwertujStylCssTresciNaObiekt(string typObiektu)
        {
            var wiersze = Calosc.DostepDane.DbORM.SqlList<TrescWspolnaPomoc>($"SELECT Id, Marginesy, Paddingi FROM {typObiektu} WHERE Marginesy is not null or Paddingi is not null");
            if (wiersze is null || !wiersze.Any())
            {
                return;
            }

            // The doubled braces survive interpolation as {0}, {1} and {2}, which string.Format
            // then fills for each row.
            string szablon = $"UPDATE {typObiektu} SET Marginesy = '{{0}}', Paddingi = '{{1}}' WHERE Id = {{2}};";
            StringBuilder query = new StringBuilder();
            foreach (var wiersz in wiersze)
            {
                // An empty or null value becomes a default CssMarginesyPaddingi, so both columns
                // are written as objects even when only one was set.
                wiersz.MarginesyObiekt = !string.IsNullOrEmpty(wiersz.Marginesy) ? new CssMarginesyPaddingi(wiersz.Marginesy) : new CssMarginesyPaddingi();
                wiersz.PaddingiObiekt = !string.IsNullOrEmpty(wiersz.Paddingi) ? new CssMarginesyPaddingi(wiersz.Paddingi) : new CssMarginesyPaddingi();

                // Single quotes in the serialized objects are doubled. Statements are appended
                // back to back, each ending with a semicolon.
                query.Append(string.Format(szablon, wiersz.MarginesyObiekt.ToJsv().Replace("'", "''"), wiersz.PaddingiObiekt.ToJsv().Replace("'", "''"), wiersz.Id));
            }

            if (query.Length > 0)
            {
                Calosc.DostepDane.DbORM.ExecuteNonQuery(query.ToString());
            }
        }

    }
}
