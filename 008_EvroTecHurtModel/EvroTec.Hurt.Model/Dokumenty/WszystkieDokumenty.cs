/*
 * Extends the document history record with a downloaded flag, a linked order name, points earned
 * and related documents; Alias maps the class to the vHistoriaDokumentu view for ServiceStack
 * OrmLite.
 */
using System.Collections.Generic;
using ServiceStack.DataAnnotations;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;

namespace EvroTec.Hurt.Model.Dokumenty
{
    [Alias("vHistoriaDokumentu")]
    public class WszystkieDokumenty : HistoriaDokumentu
    {
        [FriendlyName("Dokument pobrany")]
        [WidoczneListaAdmin(true)]
        public bool DokumentPobrany { get; set; }
        public string NazwaZamowieniaPowiazanego { get; set; }
        [WidoczneListaAdmin(true)]
        [FriendlyName("Punkty uzyskane za dokument")]
        public decimal? SumaPunktow { get; set; }
        /// <summary>
        /// Ignore keeps OrmLite from mapping this dictionary to a column, so it has to be filled in
        /// code after the row is read.
        /// </summary>
        [Ignore]
        [FriendlyName("Dokumenty powiązane")]
        [WidoczneListaAdmin(true)]
        public Dictionary<bool, HistoriaDokumentuPowiazaneDokumenty_StatusyB2B[]> DokumentyPowiazane { get; set; }
    }
}
