/*
 * Replaces customer categories whose Id lies outside ±1000000000000000 with copies keyed by
 * KategoriaKlienta.WygenerujId, and moves every reference to them onto the new Ids. Uruchom reads
 * the old categories, writes a CSV backup, and builds a map from each old Id to its new one. It
 * then uses that map to rebuild client links, hidden products, visibilities, discounts and
 * packaging rows. All writes run in one transaction: new categories first, then the references,
 * and the old categories last. An old Id with no entry in the map aborts the run with an exception
 * before anything is written.
 */
using ServiceStack.OrmLite;
using EvroTec.Hurt.Api.SdkModel.Extensions;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Services;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DAL.GenerujTabele;
using EvroTec.Hurt.Core.HurtownieBLL;
using EvroTec.Hurt.Core.HurtownieBLL.Pomocnicze;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.SkryptyAktualizacyjne;
using EvroTec.Hurt.Core.Web.Database;
using EvroTec.Hurt.Helpers.Providers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.HurtownieDTO;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Contracts.RestModels.Erp;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model48;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_038 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Resolved at the start of Uruchom; it reads and writes client-category visibilities,
        /// which are not loaded through DbORM.
        /// </summary>
        private IVisibilityProvider _VisibilityProvider;

        /// <summary>
        /// Shared business-logic instance; every query and write below goes through its
        /// DostepDane.DbORM.
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;
        public void Uruchom(IQueryWrapper dbContext)
        {
            _VisibilityProvider = Dependency.Resolver.Resolve<IVisibilityProvider>();

            // musimy ustawić dłuższy timeout, bo update mógłby nie zadziałać
            OrmLiteConfig.CommandTimeout = 600;

            // Old categories are those with an absolute Id above 1000000000000000. Keying by Id
            // lets the loop below check whether a generated Id collides with another old row.
            var stareKK = Calosc.DostepDane.DbORM.SqlList<KategoriaKlienta>(@"select * from KategoriaKlienta where id > 1000000000000000 or id < -1000000000000000").ToDictionary(x => x.Id, x => x);

            if (!stareKK.Any())
            {
                // nie ma nic do refactoringu
                return;
            }

            // The backup is written before any change. If writing the file throws, the database
            // stays untouched.
            StworzyPlikCsvWKAtaloguWdrozenia(stareKK);

            // Starts with every old Id. Ids that the mapping reuses as new Ids are removed in the
            // loop, so only obsolete rows are deleted at the end.
            HashSet<long> doUsuwania = stareKK.Select(x => x.Key).ToHashSet();

            Dictionary<long, long> mapowanieZeStarychIDNaNowe = new Dictionary<long, long>();

            Dictionary<long, KategoriaKlienta> noweKK = new Dictionary<long, KategoriaKlienta>();

            // generujemy nowe id kategorii, oraz tylko wczesniej nie dodane kategorie dodajemy do listy do wstawienia
            foreach (var staraKategoria in stareKK.Values)
            {
                var staryID = staraKategoria.Id;

                // The new Id is computed from Nazwa and Grupa only, so two old rows with the same
                // pair map to one new category.
                var nowyID = KategoriaKlienta.WygenerujId(staraKategoria.Nazwa, staraKategoria.Grupa);

                var nowaKategoria = new KategoriaKlienta(staraKategoria); nowaKategoria.Id = nowyID;

                // For the RABAT group the name becomes the new Id as text. The collision check
                // below therefore compares this rewritten name, not the original one.
                if (nowaKategoria.Grupa.Equals("RABAT"))
                {
                    nowaKategoria.Nazwa = $"{nowyID}";
                }

                // If the new Id already belongs to an old row, that row stays in place and is not
                // inserted again. It only has to agree on Nazwa and Grupa; a mismatch means two
                // different categories share one Id, and the run stops.
                if (stareKK.TryGetValue(nowyID, out var staraPasujacaKategoria))
                {
                    // sprawdzamy czy nie wygenerowalo nam dwoch takich samych id dla rekordów które są inne
                    if (staraPasujacaKategoria.Nazwa != nowaKategoria.Nazwa || staraPasujacaKategoria.Grupa != nowaKategoria.Grupa)
                    {
                        throw new Exception($"Dla dwóch obiektów wygenerowano to samo id: {nowyID}. Zdublowane kategorie: Nazwa1: {staraPasujacaKategoria.Nazwa} - Grupa1: {staraPasujacaKategoria.Grupa}, Nazwa2: {nowaKategoria.Nazwa} - Grupa2: {nowaKategoria.Grupa}");
                    }
                }
                else
                {
                    // nie ma jeszcze w słowniku do wstawienia wiec mozna dodac
                    if (!noweKK.TryGetValue(nowyID, out var _))
                    {
                        // The first category producing a given new Id wins; later rows with the
                        // same Id are only mapped, not inserted twice.
                        noweKK.Add(nowyID, nowaKategoria);
                    }
                }

                if (mapowanieZeStarychIDNaNowe.TryGetValue(staryID, out var nowyIdDlaStareho))
                {
                    // sprawdzamy czy nie wygenerowalo nam dwoch różnych nowych id dla jednego starego id
                    if (nowyIdDlaStareho != nowyID)
                    {
                        // nowy id inny niz zapisany wczesniej, trzeba przerwac
                        throw new Exception($"Problem z generowaniem id. Dla starego id: {staryID} wygenerowano dwa różne numery, pierwszy: {nowyIdDlaStareho}, drugi: {nowyID}");
                    }
                }
                else
                {
                    mapowanieZeStarychIDNaNowe.Add(staryID, nowyID);
                }

                // kategoria o nowym id zostaje, wiec nie moze byc usunieta
                if (doUsuwania.Contains(nowyID))
                {
                    // A category whose Id survives as a new Id must not be in the final
                    // DeleteByIds.
                    doUsuwania.Remove(nowyID);
                }
            }

            #region Updejt odwołań do kategorii

            // Client-to-category links are rebuilt rather than updated: each becomes a new
            // KlientKategoriaKlienta(KlientId, newId), and links that collapse onto the same Id
            // are kept once. Links whose old category is not in the map are dropped, because all
            // old links are deleted later.
            var relacjeKlientKategoriaKlient = Calosc.DostepDane.DbORM.SqlList<KlientKategoriaKlienta>(@"select * from KlientKategoriaKlienta where kategoriaklientaid > 1000000000000000 or kategoriaklientaid < -1000000000000000");
            var klientKategoriaKlienci = new Dictionary<long, KlientKategoriaKlienta>();

            foreach (var kto in relacjeKlientKategoriaKlient)
            {
                if (mapowanieZeStarychIDNaNowe.TryGetValue(kto.KategoriaKlientaId, out var nowyId))
                {
                    var nowyKto = new KlientKategoriaKlienta(kto.KlientId, nowyId);

                    if (!klientKategoriaKlienci.ContainsKey(nowyKto.Id))
                    {
                        klientKategoriaKlienci.Add(nowyKto.Id, nowyKto);
                    }
                }
            }

            // Hidden products keep their own Id and only change the category, so they are updated
            // in place rather than deleted and re-inserted.
            var produktUkrytoWKategoriach = Calosc.DostepDane.DbORM.SqlList<ProduktUkryty>(@"select * from ProduktUkryty where kategoriaKlientowid  > 1000000000000000 or kategoriaKlientowid < -1000000000000000");

            var produktyUkryteDoZapisania = new List<ProduktUkryty>();

            foreach (var produktUkryty in produktUkrytoWKategoriach)
            {
                if (produktUkryty.KategoriaKlientowId != null)
                {
                    if (!mapowanieZeStarychIDNaNowe.TryGetValue(produktUkryty.KategoriaKlientowId.Value, out var nowyId))
                    {
                        throw new Exception($"Nie znaleziono nowego id dla starego: {produktUkryty.KategoriaKlientowId.Value}");
                    }

                    produktUkryty.KategoriaKlientowId = nowyId;
                    produktyUkryteDoZapisania.Add(produktUkryty);
                }
            }

            // Every visibility returned here must have a mapped category Id; any other Id aborts
            // the run.
            var widocznoscwKategoriach = _VisibilityProvider.GetClientCategoryVisibilitiesInRange(-1000000000000000, 1000000000000000).ToList();

            var zmapowaneWidocznosci = new List<ClientCategoriesVisibilityDto>();

            foreach (var widocznoscKlientaDoKategorii in widocznoscwKategoriach)
            {
                if (!mapowanieZeStarychIDNaNowe.TryGetValue(widocznoscKlientaDoKategorii.ClientCategoryId, out var nowyId))
                {
                    throw new Exception($"Nie znaleziono nowego id dla starego: {widocznoscKlientaDoKategorii.ClientCategoryId}");
                }

                widocznoscKlientaDoKategorii.ClientCategoryId = nowyId;
                zmapowaneWidocznosci.Add(widocznoscKlientaDoKategorii);
            }

            var rabatyWKategoriach = Calosc.DostepDane.DbORM.SqlList<Rabat>(@"select * from Rabat where KategoriaKlientowId > 1000000000000000 or KategoriaKlientowId < -1000000000000000");

            var rabaty = new Dictionary<long, Rabat>();

            foreach (var rabatWKategorii in rabatyWKategoriach)
            {
                if (rabatWKategorii.KategoriaKlientowId != null)
                {
                    if (!mapowanieZeStarychIDNaNowe.TryGetValue(rabatWKategorii.KategoriaKlientowId.Value, out var nowyId))
                    {
                        throw new Exception($"Nie znaleziono nowego id dla starego: {rabatWKategorii.KategoriaKlientowId.Value}");
                    }

                    // A discount's Id is recomputed from its fields by WyliczId after the category
                    // changes. Discounts that end up with the same Id are merged, keeping the
                    // first one.
                    var nowyRabat = new Rabat(rabatWKategorii);
                    nowyRabat.KategoriaKlientowId = nowyId;
                    nowyRabat.Id = nowyRabat.WyliczId(out _);

                    if (!rabaty.ContainsKey(nowyRabat.Id))
                    {
                        rabaty.Add(nowyRabat.Id, nowyRabat);
                    }
                }
            }

            // Handled the same way as discounts: copy, remap the category, recompute the Id, and
            // de-duplicate by the new Id.
            var konfekcjeWKategoriach = Calosc.DostepDane.DbORM.SqlList<Konfekcje>(@"select * from Konfekcje where KategoriaKlientowId > 1000000000000000 or KategoriaKlientowId < -1000000000000000");

            var konfekcje = new Dictionary<long, Konfekcje>();

            foreach (var konfekcjaWKat in konfekcjeWKategoriach)
            {
                if (konfekcjaWKat.KategoriaKlientowId != null)
                {
                    if (!mapowanieZeStarychIDNaNowe.TryGetValue(konfekcjaWKat.KategoriaKlientowId.Value, out var nowyId))
                    {
                        throw new Exception($"Nie znaleziono nowego id dla starego: {konfekcjaWKat.KategoriaKlientowId.Value}");
                    }

                    var nowaKonfekcja = new Konfekcje(konfekcjaWKat);
                    nowaKonfekcja.KategoriaKlientowId = nowyId;
                    nowaKonfekcja.Id = nowaKonfekcja.WyliczId(out _);

                    if (!konfekcje.ContainsKey(nowaKonfekcja.Id))
                    {
                        konfekcje.Add(nowaKonfekcja.Id, nowaKonfekcja);
                    }
                }
            }

            #endregion

            // An exception before Commit disposes the transaction without committing, so a failure
            // leaves none of the writes below applied.
            using (var transaction = Calosc.DostepDane.DbORM.OpenTransaction())
            {

                if (noweKK.Any())
                {
                    // New categories are saved before the references so that the rewritten rows
                    // already have a category to point at.
                    Calosc.DostepDane.DbORM.SaveAll(noweKK.Values);
                }

                // usuwanie starych wraz z starymi odwolaniami, ktore powinny zostac zaktualizowane na nowe odwolania
                Calosc.DostepDane.DbORM.Delete<KlientKategoriaKlienta>(x => x.KategoriaKlientaId > 1000000000000000 || x.KategoriaKlientaId < -1000000000000000);

                // Saved in batches of 1000. For 2500 links the loop starts at 0, 1000 and 2000,
                // and the last batch holds 500 rows.
                if (klientKategoriaKlienci.Any())
                {
                    int ileDo = 1000;
                    int juzZrobione = 0;
                    while (juzZrobione < klientKategoriaKlienci.Count)
                    {
                        var doZapisu = klientKategoriaKlienci.Values.Skip(juzZrobione).Take(ileDo).ToList();
                        Calosc.DostepDane.DbORM.SaveAll(doZapisu);

                        juzZrobione += ileDo;
                    }
                }


                if (produktyUkryteDoZapisania.Any())
                {
                    int ileDo = 1000;
                    int juzZrobione = 0;
                    while (juzZrobione < produktyUkryteDoZapisania.Count)
                    {
                        var doZapisu = produktyUkryteDoZapisania.Skip(juzZrobione).Take(ileDo).ToList();

                        // UpdateAll rather than SaveAll, because these rows already exist under
                        // the same Id.
                        Calosc.DostepDane.DbORM.UpdateAll(doZapisu);

                        juzZrobione += ileDo;
                    }
                }

                if (zmapowaneWidocznosci.Any())
                {
                    _VisibilityProvider.UpdateClientCategoryVisibilities(zmapowaneWidocznosci.ToArray());
                }

                // Old discounts are deleted before the recomputed ones are saved in batches. The
                // null check keeps discounts that are not tied to any category.
                Calosc.DostepDane.DbORM.Delete<Rabat>(x => x.KategoriaKlientowId != null && (x.KategoriaKlientowId > 1000000000000000 || x.KategoriaKlientowId < -1000000000000000));

                if (rabaty.Any())
                {
                    int ileDo = 1000;
                    int juzZrobione = 0;
                    while (juzZrobione < rabaty.Count)
                    {
                        var doZapisu = rabaty.Values.Skip(juzZrobione).Take(ileDo).ToList();
                        Calosc.DostepDane.DbORM.SaveAll(doZapisu);

                        juzZrobione += ileDo;
                    }
                }

                Calosc.DostepDane.DbORM.Delete<Konfekcje>(x => x.KategoriaKlientowId != null && (x.KategoriaKlientowId > 1000000000000000 || x.KategoriaKlientowId < -1000000000000000));

                if (konfekcje.Any())
                {
                    Calosc.DostepDane.DbORM.SaveAll(konfekcje.Values);
                }

                // Deleted last, after every reference has been moved, and only the Ids not reused
                // as new Ids.
                Calosc.DostepDane.DbORM.DeleteByIds<KategoriaKlienta>(doUsuwania);

                transaction.Commit();
            }
        }

        /// <summary>
        /// Writes the old categories as semicolon-separated lines under a header row to
        /// KategorieKlienta_&lt;dd-MM-yyyy&gt;.csv in the application root. A null Opis is written
        /// as an empty field. A second run on the same day overwrites that day's file.
        /// </summary>
        private void StworzyPlikCsvWKAtaloguWdrozenia(Dictionary<long, KategoriaKlienta> kategorieKlienta)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("Id;Nazwa;Opis;Grupa;PokazujKlientowi");
            foreach (var staraKategoria in kategorieKlienta.Values)
            {
                stringBuilder.AppendLine($"{staraKategoria.Id};{staraKategoria.Nazwa};{staraKategoria.Opis ?? ""};{staraKategoria.Grupa};{staraKategoria.PokazujKlientowi}");
            }
            var dataKopiiPliku = DateTime.Now.ToString("dd-MM-yyyy");
            File.WriteAllText(HttpContext.Current.Server.MapPath(@"~") + $@"KategorieKlienta_{dataKopiiPliku}.csv", stringBuilder.ToString(), System.Text.Encoding.UTF8);
        }
    }
}
