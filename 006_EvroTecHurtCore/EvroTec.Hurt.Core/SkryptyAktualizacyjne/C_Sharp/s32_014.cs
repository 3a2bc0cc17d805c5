/*
 * Rewrites the Wzor template in the dynamic parameters of three kinds of Zadanie modules. Uruchom
 * loads Id and raw ParametryDynamiczne for the matching rows. The helper deserializes each JSV
 * value into a dictionary, escapes braces and renames two separator tokens inside Wzor, then saves
 * each row with its own UpdateOnly call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaloscBll = EvroTec.Hurt.Core.BLL.BllBaza<EvroTec.Hurt.Core.BLL.EvrotecBllCalosc>;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using System.Linq.Expressions;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using ServiceStack;
using ServiceStack.OrmLite;
using ServiceStack.Text;


namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_014 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = CaloscBll.PobierzInstancje;
        public void Uruchom(IQueryWrapper dbContext)
        {
            // The LIKE patterns contain no %, so TypWlasciwy must equal one of the three type
            // names, including the surrounding double quotes.
            var modulyDoAktualizacji = Calosc.DostepDane.DbORM.Dictionary<int, string>("SELECT Id, ParametryDynamiczne FROM Zadanie WHERE TypWlasciwy like '\"EvroTec.Hurt.Core.BLL.RegulyKoszyka.KonfigurowalneUwagi, EvroTec.Hurt.Core\"' or TypWlasciwy like '\"EvroTec.Hurt.Core.BLL.RegulyKoszyka.DodatkowePolaDoUstawieniaWErp, EvroTec.Hurt.Core\"' or TypWlasciwy like '\"EvroTec.Hurt.Core.BLL.RegulyKoszyka.UstawPoleZamowienia, EvroTec.Hurt.Core\"'");
            if (modulyDoAktualizacji.Any())
            {
                AktualizujParametryDynamiczneModulowKonfigurowalnychPol(modulyDoAktualizacji);
            }
        }

        private void AktualizujParametryDynamiczneModulowKonfigurowalnychPol(Dictionary<int, string> modulyDoAktualizacji)
        {
            var nazwaPolaZSzablonem = "Wzor";

            foreach (var modul in modulyDoAktualizacji)
            {
                // Rows without parameters, or whose raw text never contains Wzor, are skipped; the
                // test checks the raw text, not the dictionary keys.
                if (string.IsNullOrEmpty(modul.Value) || !modul.Value.Contains(nazwaPolaZSzablonem))
                {
                    continue;
                }
                var parametryDynamiczne = TypeSerializer.DeserializeFromString<Dictionary<string, object>>(modul.Value);
                // Convert.ToString turns a null Wzor into an empty string. Braces are doubled, so
                // "a{0}b" becomes "a{{0}}b", and the separator tokens ending in | and ; get the
                // suffixes pipe and srednik.
                parametryDynamiczne[nazwaPolaZSzablonem] = Convert.ToString(parametryDynamiczne[nazwaPolaZSzablonem]).Replace("{", "{{")
                                .Replace("}", "}}")
                                .Replace("adres_wms_evrotec_separator_|", "adres_wms_evrotec_separator_pipe")
                                .Replace("adres_wms_evrotec_separator_;", "adres_wms_evrotec_separator_srednik");
                // Only the ParametryDynamiczne column of the row with this Id is written, and the
                // whole dictionary replaces the stored value, not just Wzor.
                Calosc.DostepDane.DbORM.UpdateOnly<Zadanie, Dictionary<string, object>>(
                    new Zadanie() { ParametryDynamiczne = parametryDynamiczne },
                    p => p.ParametryDynamiczne,
                    x => x.Id == modul.Key
                );
            }

        }
    }
}
