using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.BLL.Web;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Helpers;
using IPoleWlasneKoszyka = EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.IPoleWlasneKoszyka;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Na koszyku na polu Parametry przechowywany jest słownik klucz wartość. Konretny przykład klucz 13002, wartość system.string
    /// Problem polega na tym że klucz i wartość są niepoprawnie do siebie dopasowane bo był dymamiczny zapis do tablicy Zadanie. 
    /// 
    /// Zilustrujmy problem na przykładie danych wejściowych:
    /// Parametry  => {    { 13002, system.string}, { 12003, system.decimal}  }  
    /// Zadanie:  { {12003, Zap_POLEWLASNEKOSZYKA , Identyfikator TypWlasciwmy(system.string), {13002, Zap_POLEWLASNEKOSZYKA , Identyfikator TypWlasciwmy(system.decimal}
    /// 
    /// </summary>
    public class s52_001 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Calosc bazy danych
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(EvroTec.Hurt.Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {

            // Rows whose Parametry text is 'null' or '{}' hold nothing to fix and are skipped.
            List<KoszykBll> koszykBlls = Calosc.DostepDane.DbORM.SqlList<KoszykBll>(@"select * from Koszyk where Parametry is not null and Parametry not in  ('null', '{}')");
            // Quotes around the stored type names are trimmed so Type.GetType accepts them. Keys
            // are widened to long to match the DodatkoweParametry keys.
            Dictionary<long, string> prawidlowaTypWlasciwy = Calosc.DostepDane.DbORM.Dictionary<int, string>(@"select Id, Type=TRIM('""' From TypWlasciwy) from Zadanie").ToDictionary(x => Convert.ToInt64(x.Key), y => y.Value);

            foreach (var basket in koszykBlls)
            {
                Dictionary<long, DodatkowePoleKoszyka> poleWlasneKoszykaPoprawne = new Dictionary<long, DodatkowePoleKoszyka>();
                foreach (var pole in basket.DodatkoweParametry)
                {
                    // Parameters with no matching Zadanie row are dropped from the rewritten
                    // value.
                    if (!prawidlowaTypWlasciwy.TryGetValue(pole.Key, out var prawidlowTypWlasciwy))
                    {
                        continue;
                    }
                    // The field kind is taken from a new instance built with the type's
                    // parameterless constructor. Types that are not IPoleWlasneKoszyka keep their
                    // current value.
                    if (Activator.CreateInstance(Type.GetType(prawidlowTypWlasciwy)) is IPoleWlasneKoszyka typ)
                    {
                        pole.Value.TypPolaKoszyka = typ.TypPolaKoszyka;
                    }
                    poleWlasneKoszykaPoprawne.Add(pole.Key, pole.Value);
                }

                var v = JSonHelper.Serialize(poleWlasneKoszykaPoprawne);
                // Every basket read is written back, even when no entry changed.
                Calosc.DostepDane.DbORM.UpdateOnly(new KoszykBll { Parametry = v }, x => x.Parametry, x => x.Id == basket.Id);
            }
        }
    }
}
