/*
 * Finds content-column rows whose serialized dynamic parameters contain the text
 * "SposóbPokazywaniaPracownika:SkróconyWlinii" and switches that setting to
 * SposóbPokazywaniaPracownika.Z. Each matched row's dictionary is edited in place, then wrapped in
 * a fresh TrescKolumna. One UpdateOnly statement per row writes only ParametryDynamiczne back,
 * matched by the original Id.
 */
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    using System.Linq;

    using ModelBLL.Interfejsy;

    using BLL;
    using BLL.Interfejsy;
    using Model;
    using Model.Enums;

    using ServiceStack.OrmLite;
    using ServiceStack.Text;
    using System.Collections.Generic;


    /// <summary>
    /// Skrypt zamienia wartość SposóbPokazywaniaPracownika w ParametryDynamiczne kontrolek tresci ze skróconej w linii na nową wartość
    /// </summary>
    public class s32_033 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        /// <summary>
        /// Nadpisać, wewnątrz zawrzeć logikę skryptu
        /// </summary>
        /// <param name="dbContext"></param>
        public void Uruchom(IQueryWrapper dbContext)
        {
            // The enum's type name serves both as the dictionary key and in the LIKE pattern, so
            // the two stay in step.
            var typ = nameof(SposóbPokazywaniaPracownika);
            var value = "SkróconyWlinii";
            
            // Only Id and ParametryDynamiczne are loaded. The match is a text search on the
            // serialized column, so it depends on the stored "key:value" form.
            var listatresci = Calosc.DostepDane.DbORM.SqlList<TrescKolumna>($"SELECT Id,ParametryDynamiczne FROM {nameof(TrescKolumna)} WHERE ParametryDynamiczne like '%{typ}:{value}%'");
            var listatresciDoAktualizacji = new List<TrescKolumna>();

            foreach (var trescKolumna in listatresci)
            {
                var slownik = trescKolumna.ParametryDynamiczne;
                // The indexer overwrites the old string value with the enum value.
                slownik[typ] = SposóbPokazywaniaPracownika.Z;
                var kolo = new TrescKolumna { ParametryDynamiczne = slownik };
                // The where clause supplies the Id, so the new object needs only the column being
                // written.
                Calosc.DostepDane.DbORM.UpdateOnly(kolo, x => x.ParametryDynamiczne, x => x.Id == trescKolumna.Id);
            }
            
            if(listatresciDoAktualizacji.Any())
                Calosc.DostepDane.AktualizujListe(listatresciDoAktualizacji);
        }
    }
}
