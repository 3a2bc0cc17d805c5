/*
 * Converts main-image product gallery content controls into slider gallery controls, then deletes
 * the thumbnail gallery controls. Uruchom resolves the slider type and selects the Id and
 * parameter dictionary of every TrescKolumna whose stored type name matches the main-image
 * pattern. It passes these to UruchomBase, which turns on thumbnails in each row's parameters and
 * writes the new type and parameters back one row at a time. Once every row is updated, it selects
 * the thumbnail-gallery rows and deletes each by Id.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using ServiceStack.OrmLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_027 : Core.BLL.Interfejsy.ISkryptAktualizujacy
    {
        private const string typKontrolkiSlajder = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.GaleriaZdjecProduktu_Slajder, EvroTec.Hurt.Web.Site2";
       

        private const string sqlKontrolkiDoUsuniecia = "SELECT * FROM TrescKolumna where TypWlasciwy " +
                                                      "like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci." +
                                                      "SzczegolyProduktu.GaleriaZdjecProduktu_Miniaturki, EvroTec.Hurt.Web.Site2%'";

        #region Publiczne



        public void Uruchom(Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {

            // Type.GetType needs the assembly-qualified name and returns null when that assembly
            // cannot be loaded.
            var typSlajdera = Type.GetType(typKontrolkiSlajder);
            

            var kontrolki = Calosc.DostepDane.DbORM
                .SqlList<TrescKolumna>("SELECT Id, ParametryDynamiczne FROM TrescKolumna where TypWlasciwy " +
                                                      "like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci." +
                                                      "SzczegolyProduktu.GaleriaZdjecProduktu_ZdjecieGlowne, EvroTec.Hurt.Web.Site2%'");

            UruchomBase(kontrolki,typSlajdera);


        }

        protected void UruchomBase(List<TrescKolumna> kontrolki, Type typ)
        {

            var kontrolkiDoZapisu = new List<TrescKolumna>();
            foreach (var k in kontrolki)
            {
                var parametrySlajdera = k.ParametryDynamiczne;
                
                // The indexer sets the flag whether or not the key already exists, so a second run
                // leaves it true instead of failing.
                parametrySlajdera["CzyPokazywacMiniatury"] = true;
                // The new object only carries the two values to write; its Id is not set, because
                // the row is chosen by the filter in UpdateOnly.
                var nowaKontrolka = new TrescKolumna()
                {
                    TypWlasciwy = typ,
                    ParametryDynamiczne = parametrySlajdera
                };
                // UpdateOnly writes just the two listed columns, and the filter on the source
                // row's Id limits it to that one row. All other columns keep their values.
                Calosc.DostepDane.DbORM.UpdateOnly(nowaKontrolka, x => new { x.ParametryDynamiczne, x.TypWlasciwy }, x => x.Id == k.Id);

            }

            #region Zapisz Zmiany


            if (kontrolkiDoZapisu.Any())
                Calosc.DostepDane.AktualizujListe(kontrolkiDoZapisu);

            // SELECT * loads whole rows, but only Id is read, and each row is deleted with its own
            // statement.
            var kontrolkiDoUsuniecia = Calosc.DostepDane.DbORM
                .SqlList<TrescKolumna>(sqlKontrolkiDoUsuniecia);

            foreach (var item in kontrolkiDoUsuniecia)
            {
                Calosc.DostepDane.DbORM.DeleteById<TrescKolumna>(item.Id);
            }
            #endregion
        }


        #endregion

        #region Wlasciwosci

        /// <summary>
        /// All database work in the script goes through this instance, read when the script object
        /// is created.
        /// </summary>
        public IEvrotecBllCalosc Calosc = BLL.BllBaza<BLL.EvrotecBllCalosc>.PobierzInstancje;
        #endregion
    }
}
