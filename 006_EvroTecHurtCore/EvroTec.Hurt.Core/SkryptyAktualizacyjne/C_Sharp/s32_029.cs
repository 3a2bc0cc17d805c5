/*
 * Gives every logistics-data product detail control a "Jednostki" parameter listing the Id of
 * every row in Jednostka. The controls and the unit Ids are each read once, and the same unit list
 * is used for every control. Only controls without the key are written back, together with the
 * type resolved from typKontrolki, so a second run changes nothing.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using ServiceStack.OrmLite;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_029 : Core.BLL.Interfejsy.ISkryptAktualizujacy
    {
        private const string typKontrolki = "EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.DaneLogistyczne, EvroTec.Hurt.Web.Site2";
        

        #region Publiczne



        public void Uruchom(Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            var nazwa = "Jednostki";

            var kontrolki = Calosc.DostepDane.DbORM
                .SqlList<TrescKolumna>("SELECT * FROM TrescKolumna WHERE TypWlasciwy like '%SolEx.Hurt.Web.Site2.Models.KontrolkiTresci.SzczegolyProduktu.DaneLogistyczne, EvroTec.Hurt.Web.Site2%'");
            var kontrolkiDoZapisu = new List<TrescKolumna>();

            // Loaded before the loop. If Jednostka holds Ids 1, 2 and 5, every control that lacks
            // the key receives [1, 2, 5]; an empty table still adds the key, with an empty list.
            var jednostki = Calosc.DostepDane.DbORM.SqlList<long>("SELECT Id FROM Jednostka");
            var nowyTyp = Type.GetType(typKontrolki);
            foreach (var k in kontrolki)
            {
                var parametryKontrolek = k.ParametryDynamiczne;
                // A control that already has the key is skipped, so its existing value, whatever
                // it holds, is left untouched.
                if (!parametryKontrolek.ContainsKey(nazwa))
                {
                    parametryKontrolek.Add(nazwa, jednostki);

                    var nowa = new TrescKolumna()
                    {
                        TypWlasciwy = nowyTyp,
                        ParametryDynamiczne = parametryKontrolek
                    };
                    // Only the type and parameter columns of the row with this Id are written.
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

        public IEvrotecBllCalosc Calosc = BLL.BllBaza<BLL.EvrotecBllCalosc>.PobierzInstancje;
        #endregion
    }
}
