/*
 * For content columns whose TypWlasciwy contains the Dokumenty control path, derives a
 * WlaczonaOpcjaPlacenia flag from the PlatnoscDane parameter and saves the changed parameter sets
 * back in one batch of UPDATE statements.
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
using EvroTec.Hurt.Model.Interfaces;
using ServiceStack.OrmLite;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_020 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
            var lista = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>("SELECT Id, ParametryDynamiczne FROM TrescKolumna WHERE TypWlasciwy like '%KontrolkiTresci.Dokumenty.Dokumenty%'");
            var listaDoUpdate = new List<TrescKolumna>();
            var nazwaParametru = "WlaczonaOpcjaPlacenia";
            foreach (var trescKolumna in lista)
            {
                // Rows without a PlatnoscDane entry are left out of the update entirely.
                if (trescKolumna.ParametryDynamiczne.TryGetValue("PlatnoscDane", out var wartoscObj))
                {
                    // The flag is true only when the value parses as a long greater than zero:
                    // "12" gives true, while "0" and "abc" give false.
                    if (long.TryParse(wartoscObj.ToString(), out var wartosc))
                    {
                        trescKolumna.ParametryDynamiczne[nazwaParametru] = wartosc > 0;
                    }
                    else
                    {
                        trescKolumna.ParametryDynamiczne[nazwaParametru] = false;
                    }
                    listaDoUpdate.Add(trescKolumna);
                }
            }
            if (listaDoUpdate.Any())
            {
                //zapytanie
                const string szablonZapytania = "UPDATE TrescKolumna SET ParametryDynamiczne = '{0}' WHERE ID = {1}";
                // Each row's parameters are serialized to JSV and single quotes are doubled so the
                // value fits inside the SQL string literal; statements are joined with ";" and
                // sent in one call.
                string zapytanieUpdate = string.Join(";", listaDoUpdate.Select(x => string.Format(
                    szablonZapytania,
                    x.ParametryDynamiczne.ToJsv().Replace("'", "''"),
                    x.Id
                    )));
                Calosc.DostepDane.DbORM.ExecuteNonQuery(zapytanieUpdate);
            }
        }
    }
}
