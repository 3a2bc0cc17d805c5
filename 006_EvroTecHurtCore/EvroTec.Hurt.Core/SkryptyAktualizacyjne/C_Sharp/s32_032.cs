/*
 * For each KoszykCalosc2 cart control without a SzerokoscKafelMobilny parameter, adds one that
 * holds a SzerokoscBootstrapWidok. The row is then written back with the type resolved from
 * typKontrolki. Rows that already have the key are not touched, so the script can run again
 * without changing them.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using System.Collections.Generic;
using System.Linq;
using System;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_032 : Core.BLL.Interfejsy.ISkryptAktualizujacy
    {
        private const string typKontrolki = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.KoszykCalosc2, EvroTec.Hurt.Web.Site2";

        #region Publiczne

        public void Uruchom(Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            var nazwa = "SzerokoscKafelMobilny";

            // Only Id and ParametryDynamiczne are read; the match is a LIKE with wildcards on both
            // sides of the stored type name.
            var kontrolki = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>("SELECT Id,ParametryDynamiczne FROM TrescKolumna " +
                "where TypWlasciwy like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.Koszyk.KoszykCalosc2, EvroTec.Hurt.Web.Site2%'");
            var kontrolkiDoZapisu = new List<TrescKolumna>();
            var nowyTyp = Type.GetType(typKontrolki);
            foreach (var k in kontrolki)
            {
                if (!k.ParametryDynamiczne.ContainsKey(nazwa))
                {
                    var parametryKontrolek = k.ParametryDynamiczne;
                    // Built with 12, 6 and 3 in the first, second and fourth positions and default
                    // in the other three.
                    parametryKontrolek.Add(nazwa, new SzerokoscBootstrapWidok(12, 6, default, 3, default, default));

                    var nowa = new TrescKolumna()
                    {
                        TypWlasciwy = nowyTyp,
                        ParametryDynamiczne = parametryKontrolek
                    };
                    // UpdateOnly limits the write to the type and parameter columns of the row
                    // with this Id.
                    Calosc.DostepDane.DbORM.UpdateOnly(nowa, x => new { x.ParametryDynamiczne, x.TypWlasciwy }, x => x.Id == k.Id);
                    
                }


            }

            #region Zapisz Zmiany


            if (kontrolkiDoZapisu.Any())
                Calosc.DostepDane.AktualizujListe(kontrolkiDoZapisu);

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
