/*
 * Sets the "Preset" entry to "ico80x80wp" in the dynamic parameters of every content-column row
 * whose TypWlasciwy contains the type name of the all-product-attributes control. Each row's
 * dictionary is changed in place. A fresh TrescKolumna carries only ParametryDynamiczne, and
 * UpdateOnly writes that single column back, matched by the row's Id, inside the loop.
 */
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using System.Collections.Generic;
    using System.Linq;

    using ModelBLL.Interfejsy;

    using BLL;
    using BLL.Interfejsy;

    using Model;

    using ServiceStack.OrmLite;

    /// <summary>
    /// Skrypt ustawia preset ikon w parametrach dynamicznych kontrolki wszystkich atrybutów produktu
    /// </summary>
    public class s32_034 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje; 

        /// <summary>
        /// Nadpisać, wewnątrz zawrzeć logikę skryptu
        /// </summary>
        /// <param name="dbContext"></param>
        public void Uruchom(IQueryWrapper dbContext)
        {
            const string PRESET = "Preset";
            // The surrounding % wildcards match the type name regardless of any quoting or extra
            // text stored around it in TypWlasciwy.
            var listatresci = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(
                "SELECT Id,ParametryDynamiczne FROM TrescKolumna where TypWlasciwy like " +
                "'%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.WszystkieAtrybutyProduktu, EvroTec.Hurt.Web.Site2%'");
            var listatresciDoAktualizacji = new List<TrescKolumna>();

            foreach (var trescKolumna in listatresci)
            {
                var slownik = trescKolumna.ParametryDynamiczne;

                // The indexer adds the key if it is missing and otherwise replaces whatever preset
                // was stored before.
                slownik[PRESET] = "ico80x80wp";

                var kolo = new TrescKolumna
                {
                    ParametryDynamiczne = slownik
                };

                // Only ParametryDynamiczne is written. The row is picked by the Id of the loaded
                // record, not by kolo, whose Id is left unset.
                Calosc.DostepDane.DbORM.UpdateOnly(kolo, x => x.ParametryDynamiczne, x => x.Id == trescKolumna.Id);
            }

            if (listatresciDoAktualizacji.Any())
                Calosc.DostepDane.AktualizujListe(listatresciDoAktualizacji);
        }


    }
}
