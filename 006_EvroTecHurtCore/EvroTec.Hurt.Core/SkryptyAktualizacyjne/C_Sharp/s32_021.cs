/*
 * Copies a content column's OpisKontenera into the AcordionNazwa dynamic parameter when its
 * grouping mode is the MVC accordion list, then writes the changed parameter sets back with one
 * batch of UPDATE statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ServiceStack.Text;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Info;
using EvroTec.Hurt.Model.Interfaces;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_021 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
            #region Zastępuje accordion name z OpisKontenera stary w tabeli TrescKolumna
            var dane = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>("SELECT Id, ParametryDynamiczne, OpisKontenera FROM TrescKolumna");
            var slownikDoUpdate = new Dictionary<long, string>();
            foreach (var trescKolumna in dane)
            {
                // All conditions must hold: the SposobGrupowania entry exists, its text parses as
                // the enum (by name or numeric value), it equals
                // ListaElementowPolaczonaMvcAccordion, and OpisKontenera is not empty.
                if (trescKolumna.ParametryDynamiczne.TryGetValue("SposobGrupowania", out var wartoscObj) && Enum.TryParse<SposobGrupowania>(wartoscObj.ToString(), out var sposob) &&
                    sposob == SposobGrupowania.ListaElementowPolaczonaMvcAccordion && !string.IsNullOrEmpty(trescKolumna.OpisKontenera))
                {
                    trescKolumna.ParametryDynamiczne["AcordionNazwa"] = trescKolumna.OpisKontenera;
                    // Keyed by row Id, with the already serialized JSV text as the new column
                    // value.
                    slownikDoUpdate.Add(trescKolumna.Id, trescKolumna.ParametryDynamiczne.ToJsv());
                }
            }

            if (slownikDoUpdate.Any())
            {
                const string szablonZapytania = "UPDATE TrescKolumna SET ParametryDynamiczne = '{0}' WHERE ID = {1}";
                // Single quotes in the JSV are doubled so each value stays inside its SQL literal;
                // statements are joined with ";" and executed together.
                string zapytanieUpdate = string.Join(";", slownikDoUpdate.Select(x => string.Format(szablonZapytania, x.Value.Replace("'", "''"), x.Key)));
                Calosc.DostepDane.DbORM.ExecuteNonQuery(zapytanieUpdate);
            }
            #endregion
        }
    }
}
