/*
 * Removes the two "Subiekt EPP" UTF-8 print formats from the DostepneFormatyWydruku set of every
 * Dokumenty content control. Rows are selected by exact TypWlasciwy. For each row that has the
 * key, the stored value is parsed from JSV into a string set and filtered. The filtered set is put
 * back into the dictionary, and only that column is updated by Id. Rows without the key get no
 * update.
 */
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using ServiceStack.OrmLite;
    using ServiceStack.Text;
    using ServiceStack.Text.Jsv;

    using EvroTec.Hurt.Core.BLL;
    using EvroTec.Hurt.Core.BLL.Interfejsy;
    using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
    using Model;
    using System.Collections.Generic;
    using System.Linq;


    public class s32_035 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        /// <summary>
        /// Nadpisać, wewnątrz zawrzeć logikę skryptu
        /// </summary>
        /// <param name="dbContext"></param>
        public void Uruchom(IQueryWrapper dbContext)
        {
            const string DOSTEPNE_FORMATY_WYDRUKU = "DostepneFormatyWydruku";
            // This is an equality test, so the literal must match the stored text exactly,
            // including the surrounding double quotes.
            var listatresci = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>(
                "SELECT * FROM TrescKolumna where " + 
                "TypWlasciwy = '\"EvroTec.Hurt.Web.Site2.Models.KontrolkiTresci.Dokumenty.Dokumenty, EvroTec.Hurt.Web.Site2\"'");
            // The names are compared with the default case-sensitive string comparer, so only
            // exact spellings are removed.
            var doUsuniecia = new HashSet<string>
                                  {
                                      "Subiekt EPP-UTF8",
                                      "Subiekt EPP z kartoteka-UTF8",
                                  };

            foreach (var trescKolumna in listatresci)
            {
                var pd = trescKolumna.ParametryDynamiczne;
                if (pd.TryGetValue(DOSTEPNE_FORMATY_WYDRUKU, out var v))
                {
                    // The value is turned back into JSV text and parsed. For example, the set
                    // {PDF, Subiekt EPP-UTF8} becomes {PDF} after the filter on the next line.
                    var listaElementow = (HashSet<string>)JsvReader<HashSet<string>>.Parse(v.ToString());
                    listaElementow = listaElementow.Where(x => !doUsuniecia.Contains(x)).ToHashSet();
                    // The entry now holds a HashSet object rather than the original text. It is
                    // serialized again when the column is written.
                    pd[DOSTEPNE_FORMATY_WYDRUKU] = listaElementow;
                    // The update runs for every row that has the key, even when the filter removed
                    // nothing.
                    Calosc.DostepDane.DbORM.UpdateOnly(
                        new TrescKolumna
                            {
                                ParametryDynamiczne = pd
                            },
                        x => x.ParametryDynamiczne,
                        x => x.Id == trescKolumna.Id);
                }
            }
        }
    }
}
