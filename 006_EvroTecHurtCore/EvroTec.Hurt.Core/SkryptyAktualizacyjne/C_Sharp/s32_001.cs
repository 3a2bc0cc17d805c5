/*
 * Moves customer categories whose stored Id differs from the Id that KategorieKlientowSyncHelper
 * now generates for their name and group, then repoints the rows that referred to the old Id.
 * Uruchom first filters the 'lic' setting down to names that parse as Licencje values. It then
 * reads the categories whose groups appear in the Kategorie parse mapping and builds a map from
 * old Id to corrected category. It saves those categories and hands the map to the three
 * Zaktualizuj methods, which rewrite category visibilities, admin-added discounts and hidden
 * products. The parse mapping is regenerated last, after the lookup that reads it.
 */
using ServiceStack.OrmLite;
using ServiceStack.Text;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Sync;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Dependency;
using EvroTec.Hurt.Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_001 : ISkryptAktualizujacy
    {
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        private IVisibilityProvider _VisibilityProvider;
        /// <summary>
        /// The placeholder is filled with a comma-separated list of old category Ids; only
        /// hidden-product rows with a negative Id are rewritten.
        /// </summary>
        string sqlProduktyUkryteZKategoriamiDOPoprawy = @"select * from ProduktUkryty where id<0 and KategoriaKlientowId is not null and KategoriaKlientowId in ({0})";
        /// <summary>
        /// Uses the same placeholder; only discounts flagged DodanyWAdminie=1 are moved.
        /// </summary>
        string sqlRabatyZKategoriamiDoPodmiany = @"select * from Rabat where DodanyWAdminie=1 and KategoriaKlientowId is not null and KategoriaKlientowId in ({0})";

        /// <summary>
        /// Rebuilds the Kategorie field mapping as a bracketed, comma-separated list of the
        /// distinct Grupa values, so groups A and B give "[A,B]".
        /// </summary>
        private const string skryptAktualizujacyParsy = @"Update KonfiguracjaPolaObiektuPars set PolaERPNazwa = (select '[' + STRING_AGG(Grupa, ',') + ']' from(select distinct Grupa from KategoriaKlienta )grupy) where TypObiektu like '%SolEx.Hurt.Core.Klient%' and Pole = 'Kategorie'";
        /// <summary>
        /// Strips the brackets from that mapping, splits it on commas and keeps categories in those
        /// groups whose Id is above 99999999; Uruchom reads this before skryptAktualizujacyParsy
        /// rewrites the mapping.
        /// </summary>
        private const string skryptPobierajacyKategorieDoSprawdzenia = @"select * from KategoriaKlienta where Grupa in ( 
                SELECT Value FROM STRING_SPLIT((select SUBSTRING(PolaERPNazwa, 2, LEN(PolaERPNazwa)-2) from KonfiguracjaPolaObiektuPars where TypObiektu like '%SolEx.Hurt.Core.Klient%' and Pole = 'Kategorie'), ',')
            ) and id>99999999";
        private const string sqlPobierajacyZadania = @"select* from Zadanie where TypWlasciwy is not null";

        public void Uruchom(IQueryWrapper dbContext)
        {
            // The provider is resolved here rather than at construction, so
            // ZaktualizujWidocznosciDlaKategorii relies on Uruchom having set it first.
            _VisibilityProvider = Resolver.Resolve<IVisibilityProvider>();

            // The setting holds a JSV list of strings; a missing row leaves licencje null and
            // skips the block below.
            var licencje = Calosc.DostepDane.DbORM.QuerySingle<string>($@"SELECT Wartosc FROM Ustawienie WHERE Symbol = 'lic'")?.FromJsv<List<string>>();
            var lista = new List<Licencje>();
            if (licencje != null && licencje.Any())
            {
                var enumLicencje = typeof(Licencje).GetEnumNames();
                foreach (var licencja in licencje)
                {
                    // The parse ignores case; names that match no Licencje member are dropped, so
                    // the rewritten setting keeps only recognised licences.
                    if (Enum.TryParse<Licencje>(licencja, true, out var enumLicencja))
                        lista.Add(enumLicencja);
                }
                Calosc.DostepDane.DbORM.ExecuteSql($@"UPDATE Ustawienie SET wartosc = '" + lista.ToJsv() + "' WHERE symbol = 'lic'");
            }

            var kategoriePoAktualizacji = Calosc.DostepDane.DbORM.SqlList<KategoriaKlienta>(skryptPobierajacyKategorieDoSprawdzenia);
            // With nothing to check, the method returns before the parse mapping update at the
            // end.
            if (!kategoriePoAktualizacji.Any())
                return;
            var symbolJezyka = Calosc.Konfiguracja.JezykIDDomyslny;
            var JezykId = Calosc.DostepDane.DbORM.QuerySingle<int>(string.Format("SELECT Id FROM Jezyk where symbol = '{0}'", symbolJezyka));

            var doAktualizacji = new Dictionary<long, KategoriaKlienta>();
            foreach (var kategoriaPoAktualizacji in kategoriePoAktualizacji)
            {
                var kategoriaAktualna = BllBaza<KategorieKlientowSyncHelper>.PobierzInstancje.WygenerujKategorieKlietna(kategoriaPoAktualizacji.Nazwa, kategoriaPoAktualizacji.Grupa);
                // A null result from the generator, or an unchanged Id, means the category needs
                // no move.
                if (kategoriaAktualna == null || kategoriaAktualna.Id == kategoriaPoAktualizacji.Id)
                    continue;

                var stareId = kategoriaPoAktualizacji.Id;
                kategoriaPoAktualizacji.Id = kategoriaAktualna.Id;
                kategoriaPoAktualizacji.JezykId = JezykId;

                // Two old categories can produce the same new Id; the later one reuses the first
                // object, so old Ids 100000001 and 100000002 both generating 5 give two map
                // entries pointing at one category.
                var juzNaLiscie = doAktualizacji.Values.FirstOrDefault(x => x.Id == kategoriaPoAktualizacji.Id);
                if (juzNaLiscie != null)
                {
                    doAktualizacji.Add(stareId, juzNaLiscie);
                    continue;
                }
                doAktualizacji.Add(stareId, kategoriaPoAktualizacji);
            }
            if (doAktualizacji.Any())
            {
                // Distinct drops the shared object so each new Id is saved once, while every old
                // Id key stays in the map to redirect references.
                Calosc.DostepDane.DbORM.SaveAll(doAktualizacji.Values.Distinct().ToList());

                // Each update finds references by the map keys (old Ids) and replaces them with
                // the value's Id.
                ZaktualizujWidocznosciDlaKategorii(doAktualizacji);
                ZaktualizujRabatyDodaneWAdminie(doAktualizacji);
                ZaktualizujProduktyUkryte(doAktualizacji);
            }
            Calosc.DostepDane.DbORM.ExecuteNonQuery(skryptAktualizujacyParsy);
        }

        private void ZaktualizujProduktyUkryte(Dictionary<long, KategoriaKlienta> doDodania)
        {
            // Uruchom calls this only when the map has entries, so the IN list is never empty.
            var produktyUkryteDoZmiany = Calosc.DostepDane.DbORM.SqlList<ProduktUkryty>(string.Format(sqlProduktyUkryteZKategoriamiDOPoprawy, string.Join<long>(", ", doDodania.Keys)));
            if (produktyUkryteDoZmiany.Any())
            {
                foreach (var produkt in produktyUkryteDoZmiany)
                {
                    // The query excludes a null KategoriaKlientowId, so Value is always present
                    // here.
                    if (doDodania.TryGetValue(produkt.KategoriaKlientowId.Value, out var nowaKategoria))
                    {
                        produkt.KategoriaKlientowId = nowaKategoria.Id;
                    }
                }
                Calosc.DostepDane.DbORM.UpdateAll(produktyUkryteDoZmiany);
            }
        }
        private void ZaktualizujRabatyDodaneWAdminie(Dictionary<long, KategoriaKlienta> doDodania)
        {
            var rabatyDoZmiany = Calosc.DostepDane.DbORM.SqlList<Rabat>(string.Format(sqlRabatyZKategoriamiDoPodmiany, string.Join<long>(", ", doDodania.Keys)));
            if (rabatyDoZmiany.Any())
            {
                foreach (var rabat in rabatyDoZmiany)
                {
                    if (doDodania.TryGetValue(rabat.KategoriaKlientowId.Value, out var nowaKategoria))
                    {
                        rabat.KategoriaKlientowId = nowaKategoria.Id;
                    }
                }
                Calosc.DostepDane.DbORM.UpdateAll(rabatyDoZmiany);
            }
        }

        private void ZaktualizujWidocznosciDlaKategorii(Dictionary<long, KategoriaKlienta> doDodania)
        {
            // Visibilities are fetched through the provider, filtered by the old Ids, and written
            // back through it.
            var widocznosciDoZmiany = _VisibilityProvider.GetClientCategoryVisibilities(doDodania.Keys.ToHashSet());
            if (widocznosciDoZmiany.Any())
            {
                foreach (var widocznosc in widocznosciDoZmiany)
                {
                    if (doDodania.TryGetValue(widocznosc.ClientCategoryId, out var nowaWidocznosc))
                    {
                        widocznosc.ClientCategoryId = nowaWidocznosc.Id;
                    }
                }
                _VisibilityProvider.UpdateClientCategoryVisibilities(widocznosciDoZmiany);
            }
        }
    }
}
