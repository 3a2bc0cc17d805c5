/*
 * Migration step that runs a fixed SQL batch to link feature groups generated by method -1 to
 * value groups, then rebuilds variant feature values. The SQL commands run in order on the data
 * connection, then a processor refresh follows and variant features are loaded into a lookup keyed
 * by Id. For each value-group record of those features, the values are filled in and passed to the
 * variant routine. Its new, changed and removed values and its changed groups are saved before the
 * next record.
 */
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BazaTekstowa;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_031 : Core.BLL.Interfejsy.ISkryptAktualizujacy
    {
        #region Publiczne
        public IEvrotecBllCalosc Calosc = BLL.BllBaza<BLL.EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(Core.Contracts.Wrappers.IQueryWrapper dbContext)
        {
            // The not exists check on w = -cg.Id stops a rerun from inserting a second row for the
            // same group. The updates fill CechaWartoscGrupaId before the alter makes it not null.
            string sql = @"
 insert into CechaWartoscGrupa(w, Nazwa, GrupaCechId, GrupaId)
select
	-cg.Id As w,
	Nazwa Nazwa,
	Id GrupaCechId,
	(select top(1) Id from CechaWartoscGrupa where MetodaGenerowaniaId = -1 and GrupaCechId = -2 order by Id asc) As GrupaId from CechaGrupa cg
where cg.MetodaGenerowaniaId = -1 and not exists(select 1 from CechaWartoscGrupa where w = -cg.Id)
GO
update CechaGrupa set CechaWartoscGrupaId = (select top(1) Id from CechaWartoscGrupa where MetodaGenerowaniaId = -1 and GrupaCechId = -1 order by Id asc) where MetodaGenerowaniaId = -1;
update CechaWartoscGrupa set GrupaId = null where MetodaGenerowaniaId = -1 and GrupaCechId = -2;
alter table CechaGrupa alter column CechaWartoscGrupaId bigint not null;
";
            var spisKomend = BazaTekstowaProsta.PodzielNaKomendyDoWykonania(sql);

            // Commands run one at a time, in the order the split returns them.
            foreach (var komenda in spisKomend)
            {
                Calosc.DostepDane.PobierzPolaczenie().Execute(komenda);
            }

            Metody.Cecha.ProcesyCechowania.Procesor.Odswiez(null);

            var cechyWariant = Calosc.DostepDane.PobierzPolaczenie().Select(new ZapytaniaSelect.CechaZapytania.PobierzWszystkieCechyWariantowe()).ToLookup(x => x.Id);
            // With no variant features there is nothing to rebuild, so the method ends after the
            // SQL step.
            if (cechyWariant.Count == 0)
            { return; }

            {
                var listaCechWartosciGrupaDoAktualizacji = Calosc.DostepDane.PobierzPolaczenie().Select(new ZapytaniaSelect.CechaZapytania.PobierzCechyWartosciGrupaDlaListyCech() { CechaId = cechyWariant.Select(x => x.Key) });
                List<CechaWartosc> cechyNowe = new List<CechaWartosc>();
                List<CechaWartosc> cechyUsuniecie = new List<CechaWartosc>();
                List<CechaWartosc> cechyZapis = new List<CechaWartosc>();
                List<CechaWartoscGrupa> cechyWartosciGrupDoZapisu = new List<CechaWartoscGrupa>();
                foreach (var cechaWartoscGrupaDoSprawdzenia in listaCechWartosciGrupaDoAktualizacji)
                {
                    // A lookup returns an empty sequence for a missing key, so records whose
                    // CechaId is not a variant feature are skipped.
                    if (cechyWariant[cechaWartoscGrupaDoSprawdzenia.Pobierz(x => x.CechaId)].IsEmpty())
                    {
                        continue;
                    }
                    Calosc.MetodyCechy.ModelElement_Cecha_Uzupelnij_Wszystko_WedlugCechaWartoscId(cechaWartoscGrupaDoSprawdzenia, x => new { CechaWartosc = x });
                    var modyfikator = Calosc.ModelFabryka.Provider.Dzieduszyna.Tlumaczenie_DajModyfikatorBrakujacePola<ModelDane.CechaWartosc>();
                    // Recreated on each pass from the highest CechaWartosc Id at that moment; it
                    // supplies Ids for new values.
                    var generator = new MetodyTablicy.GeneratorId<long>(Calosc.ModelFabryka.Provider.Pobierz<CechaWartosc>().Zmien().Max(x => x.Id));
                    // Features are looked up by the record's group key, and Max reduces each one
                    // to a single Id and Nazwa. Each call replaces the out lists.
                    Metody.Cecha.ProcesyCechowania.Cechowanie.Warianty(cechaWartoscGrupaDoSprawdzenia, cechaWartoscGrupaDoSprawdzenia.Pobierz(x => x.CechaWartosc), cechyWariant[cechaWartoscGrupaDoSprawdzenia.PobierzGrupaCech()].Select(x => new EvroTec.Hurt.Model.Warianty.Cecha() { Id = x.Id.Max(), Nazwa = x.Nazwa.Max() }), null, out cechyNowe, out cechyUsuniecie, x => modyfikator.DodajStanIbezStanu(x, 0), () => generator.Pobierz(), out cechyZapis, out cechyWartosciGrupDoZapisu);
                    Calosc.DostepDane.AktualizujListe(cechyNowe.Concat(cechyZapis));
                    Calosc.DostepDane.Usun<CechaWartosc, long>(cechyUsuniecie.Select(x => x.Id));
                    Calosc.DostepDane.AktualizujListe(cechyWartosciGrupDoZapisu);
                }
            }
        }
        #endregion
    }
}
