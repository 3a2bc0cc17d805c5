/*
 * Update script that gives customer categories with ids outside ±10,000,000 new ids, generated
 * from each category's name and group, and then rewrites every row that points at them. Uruchom
 * loads the categories, writes a dated CSV backup, and builds a map from old id to new id. It then
 * loads client assignments, hidden products, type visibilities, Rabat rows and Konfekcje rows
 * whose category id is in that range, and rebuilds each one with the mapped id. All writes happen
 * afterwards in one transaction. New categories are saved first, dependent rows are replaced, and
 * the old categories are deleted last. An unmapped reference throws before the transaction opens.
 */
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using ServiceStack.DataAnnotations;
using ServiceStack.OrmLite;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    /// <summary>
    /// Every query and write goes through the DbORM connection of the Calosc field declared below.
    /// </summary>
    public class s32_036 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Problem z generowaniem id z ds dla kategorii klientów ze stałym id dodanych do keylist i wewnętrznym rozpoznawaniem
        /// najbezpieczniej wyczyścić i dodać od zera nowe id na podstawie nazwy i grupy ( jak w keylist )
        /// </summary>
        public void Uruchom(IQueryWrapper dbContext)
        {
            // This is OrmLite's static command timeout, so the 600-second limit also applies to
            // any other command the process runs after this script.
            ServiceStack.OrmLite.OrmLiteConfig.CommandTimeout = 600;

            // pobieranie kategori klientów dodanych przez dba ( id > 10 mln )
            var kategorieKlientow = Calosc.DostepDane.DbORM.SqlList<KategoriaKlienta>("select * from KategoriaKlienta where id > 10000000 or id < -10000000");

            // An empty result means nothing needs remapping, so the script returns before writing
            // the backup file or opening a transaction.
            if (!kategorieKlientow.Any())
            {
                // nigdzie dodany, można dowolnie modyfikować dalej
                return;
            }


            // tworzenie pliku csv z backupem na wypadek
            StworzyPlikCsvWKAtaloguWdrozenia(kategorieKlientow);


            // The set starts with every loaded id. The loop removes any id that equals a generated
            // new id, so a category whose old id already matches a regenerated one survives the
            // final delete.
            var oldIdsToDelete = kategorieKlientow.Select(x => x.Id).ToHashSet();

            // mapowanie stare id na nowe
            Dictionary<long, long> mappedIds = new Dictionary<long, long>();

            // kolekcja kategorii klientów
            List<KategoriaKlienta> kategorieKlientowDoWprowadzenia = new List<KategoriaKlienta>();

            foreach (var katKlientowStareId in kategorieKlientow)
            {
                // The new id depends only on name and group. Two categories with the same name and
                // group therefore get the same new id and collapse into one row on save.
                var nowyId = KategoriaKlienta.WygenerujId(katKlientowStareId.Nazwa, katKlientowStareId.Grupa);
                // The copy is changed, not the loaded object, so the old id stays available for
                // the map and the delete set.
                var katKlientowNoweId = new KategoriaKlienta(katKlientowStareId);
                katKlientowNoweId.Id = nowyId;

                // jeżeli pochodzi z bazy, to jest to regułą w nazwie jest id rabatu
                if (katKlientowNoweId.Grupa.Equals("RABAT"))
                {
                    // For the RABAT group the name becomes the new id as text, so a new id of 123
                    // gives the name "123". The id itself was generated from the old name.
                    katKlientowNoweId.Nazwa = $"{nowyId}";
                }
                kategorieKlientowDoWprowadzenia.Add(katKlientowNoweId);
                // If the same old id appears twice in the list, both copies must produce the same
                // new id. Otherwise the script throws before anything is written.
                if (mappedIds.TryGetValue(katKlientowStareId.Id, out var idSprawdzenie))
                {
                    if (idSprawdzenie != nowyId)
                    {
                        throw new Exception($"Problem z generowaniem id. Dla starego id: {katKlientowStareId.Id} wygenerowano dwa różne numery, " +
                            $"pierwszy: {idSprawdzenie}, drugi: {nowyId}");
                    }
                }
                else
                {
                    mappedIds.Add(katKlientowStareId.Id, nowyId);
                }


                // usunięcie nówsza jeżeli ktoś dodał ręcznie

                if (oldIdsToDelete.Contains(nowyId))
                {
                    // Removing the id here keeps the final DeleteByIds from deleting a category
                    // that SaveAll has just written under that id.
                    oldIdsToDelete.Remove(nowyId);
                }
            }

            // pobieranie kategorii klientów przypisane już wcześniej do klientów ( id > 10 mln )
            var klientKategorieKlientow = Calosc.DostepDane.DbORM.SqlList<KlientKategoriaKlienta>("select * from KlientKategoriaKlienta where kategoriaklientaid > 10000000 or kategoriaklientaid < -10000000");
            // These assignments are rebuilt from client id and new category id, then inserted
            // after the old range is deleted inside the transaction.
            var klientKategorieKlientowDoWprowadzenia = new List<KlientKategoriaKlienta>();

            // mapowanie
            foreach (var kkk in klientKategorieKlientow)
            {
                // Categories and assignments are read with the same id range. A miss means an
                // assignment points at a category that was not loaded, and the whole run aborts.
                if (!mappedIds.TryGetValue(kkk.KategoriaKlientaId, out var nowyId))
                {
                    throw new Exception($"Nie znaleziono nowego id dla starego: {kkk.KategoriaKlientaId}");
                }

                var klientKategorieKlientow_nowy = new KlientKategoriaKlienta(kkk.KlientId, nowyId);
                klientKategorieKlientowDoWprowadzenia.Add(klientKategorieKlientow_nowy);
            }

            // pobieranie ukrytych produktow
            var produktyUkryte = Calosc.DostepDane.DbORM.SqlList<ProduktUkryty>("select * from ProduktUkryty where kategoriaKlientowid  > 10000000 or kategoriaKlientowid < -10000000");
            var ukryteDoWprowadzenia = new List<ProduktUkryty>();

            // mapowanie 
            foreach (var pu in produktyUkryte)
            {
                // A hidden product without a category id gets no mapping and is left out of the
                // update.
                if (pu.KategoriaKlientowId.HasValue)
                {
                    if (!mappedIds.TryGetValue(pu.KategoriaKlientowId.Value, out var noweId))
                    {
                        throw new Exception($"Nie znaleziono nowego id dla starego: {pu.KategoriaKlientowId.Value}");
                    }

                    // The row is changed in place and written later with UpdateAll, so it keeps
                    // its own primary key and only the category column changes.
                    pu.KategoriaKlientowId = noweId;
                    ukryteDoWprowadzenia.Add(pu);
                }
            }

            var widocznoscKategoriiKlientow = Calosc.DostepDane.DbORM.SqlList<ClientCategoryVisibility_helper>("select * from WidocznosciTypow_KategorieKlientow where IdKategoriiKlienta > 10000000 or IdKategoriiKlienta < -10000000");
            // The dictionary is keyed by the old visibility id so those rows can be deleted by key
            // later. Add throws if an old id repeats.
            var widoczneDoWprowadzenia = new Dictionary<long, ClientCategoryVisibility_helper>(); // widoczność może mieć to samo id wyliczone inaczej, wskazuje na ingerencje w bazie 

            // mapowanie 
            foreach (var wkk in widocznoscKategoriiKlientow)
            {
                long oldIdToDel = wkk.Id;
                if (!mappedIds.TryGetValue(wkk.IdKategoriiKlienta, out var noweId))
                {
                    throw new Exception($"Nie znaleziono nowego id dla starego: {wkk.IdKategoriiKlienta}");
                }

                wkk.IdKategoriiKlienta = noweId;
                // wyliczenie od nowa id 
                wkk.Id = ClientCategoriesVisibilityDto.WyliczId(wkk.IdKategoriiKlienta, wkk.Widocznosc, wkk.IdParenta, wkk.Wymagana);

                widoczneDoWprowadzenia.Add(oldIdToDel, wkk);

            }

            // rabaty
            var rabaty = Calosc.DostepDane.DbORM.SqlList<Rabat>("select * from Rabat where KategoriaKlientowId > 10000000 or KategoriaKlientowId < -10000000");
            var rabatyDoWprowadzenia = new List<Rabat>();

            // mapowanie 
            foreach (var rabat in rabaty)
            {
                if (rabat.KategoriaKlientowId.HasValue)
                {
                    if (!mappedIds.TryGetValue(rabat.KategoriaKlientowId.Value, out var noweId))
                    {
                        throw new Exception($"Nie znaleziono nowego id dla starego: {rabat.KategoriaKlientowId.Value}");
                    }
                    // The copy gets the new category id before WyliczId runs, so the recomputed id
                    // reflects it. The description output is discarded.
                    var noweRabat = new Rabat(rabat);

                    noweRabat.KategoriaKlientowId = noweId;
                    // ponowne wyliczenie identyfikatora

                    noweRabat.Id = noweRabat.WyliczId(out string opisRabatu, 0);
                    rabatyDoWprowadzenia.Add(noweRabat);
                }
            }

            // konfekcje
            var konfekcje = Calosc.DostepDane.DbORM.SqlList<Konfekcje>("select * from Konfekcje where KategoriaKlientowId > 10000000 or KategoriaKlientowId < -10000000");
            var konfekcjeDoWprowadzenia = new List<Konfekcje>();

            // mapowanie 
            foreach (var konfekcja in konfekcje)
            {
                if (konfekcja.KategoriaKlientowId.HasValue)
                {
                    if (!mappedIds.TryGetValue(konfekcja.KategoriaKlientowId.Value, out var noweId))
                    {
                        throw new Exception($"Nie znaleziono nowego id dla starego: {konfekcja.KategoriaKlientowId.Value}");
                    }
                    // As with Rabat rows, the id is recomputed after the category is set, and the
                    // description output is ignored.
                    var nowaKonfekcja = new Konfekcje(konfekcja);

                    nowaKonfekcja.KategoriaKlientowId = noweId;
                    // ponowne wyliczenie identyfikatora
                    nowaKonfekcja.Id = nowaKonfekcja.WyliczId(out string opisKonfekcji, 0);

                    konfekcjeDoWprowadzenia.Add(nowaKonfekcja);
                }
            }

            // A failure before Commit leaves every change below rolled back when the transaction
            // is disposed.
            using (var transaction = Calosc.DostepDane.DbORM.OpenTransaction())
            {
                if (kategorieKlientowDoWprowadzenia.Any())
                {
                    // The new categories are saved first so that rows inserted later can refer to
                    // them.
                    Calosc.DostepDane.DbORM.SaveAll(kategorieKlientowDoWprowadzenia);
                }

                // All assignments in the range are removed; each one was loaded and mapped above,
                // so each comes back under its new id.
                Calosc.DostepDane.DbORM.Delete<KlientKategoriaKlienta>(x => x.KategoriaKlientaId > 10000000 ||
                                                                           x.KategoriaKlientaId < -10000000);

                // on purpose - oversze zbiory zgubią wydajność insertów w innym przypadku
                if (klientKategorieKlientowDoWprowadzenia.Any())
                {
                    // Saving in slices of 1000 means, for example, 2500 assignments go out in
                    // three calls of 1000, 1000 and 500.
                    int batchSize = 1000;
                    for (int i = 0; i < klientKategorieKlientowDoWprowadzenia.Count; i += batchSize)
                    {
                        var pageList = klientKategorieKlientowDoWprowadzenia.Skip(i).Take(batchSize).ToList();
                        Calosc.DostepDane.DbORM.SaveAll(pageList);
                    }
                }

                if (ukryteDoWprowadzenia.Any())
                {
                    int batchSize = 1000;
                    for (int i = 0; i < ukryteDoWprowadzenia.Count; i += batchSize)
                    {
                        var pageList = ukryteDoWprowadzenia.Skip(i).Take(batchSize).ToList();
                        // Hidden products are updated by primary key in the same 1000-row slices,
                        // not deleted and reinserted.
                        Calosc.DostepDane.DbORM.UpdateAll(pageList);
                    }
                }


                if (widoczneDoWprowadzenia.Any())
                {

                    // najłatwiej wyczyścić i wstawić od zera, tylko brakuje w nazwie id xD

                    Calosc.DostepDane.DbORM.DeleteByIds<ClientCategoryVisibility_helper>(widoczneDoWprowadzenia.Keys);

                    Calosc.DostepDane.DbORM.SaveAll<ClientCategoryVisibility_helper>(widoczneDoWprowadzenia.Values);
                }

                // Every Rabat row with a category in the range is deleted, then the recomputed
                // copies are inserted in 1000-row slices.
                Calosc.DostepDane.DbORM.Delete<Rabat>(x => x.KategoriaKlientowId != null && (x.KategoriaKlientowId > 10000000 ||
                                                                                 x.KategoriaKlientowId < -10000000));

                // on purpose - oversze zbiory zgubią wydajność insertów w innym przypadku
                if (rabatyDoWprowadzenia.Any())
                {
                    int batchSize = 1000;
                    for (int i = 0; i < rabatyDoWprowadzenia.Count; i += batchSize)
                    {
                        var pageList = rabatyDoWprowadzenia.Skip(i).Take(batchSize).ToList();
                        Calosc.DostepDane.DbORM.SaveAll(pageList);
                    }
                }

                // Konfekcje rows follow the same delete-then-insert order, but are saved in a
                // single call without slicing.
                Calosc.DostepDane.DbORM.Delete<Konfekcje>(x => x.KategoriaKlientowId != null && (x.KategoriaKlientowId > 10000000 ||
                                                                                 x.KategoriaKlientowId < -10000000));

                if (konfekcjeDoWprowadzenia.Any())
                {
                    Calosc.DostepDane.DbORM.SaveAll(konfekcjeDoWprowadzenia);
                }

                // Old categories go last, once nothing written above still refers to them. Ids
                // that equal a new id were dropped from the set earlier.
                Calosc.DostepDane.DbORM.DeleteByIds<KategoriaKlienta>(oldIdsToDelete);
                // Nothing is persisted until this commit, so the backup file can exist even when
                // the run failed.
                transaction.Commit();
            }
        }




        /// <summary>
        /// Metoda tworząca plik csv z obiektów kategorii klienta.
        /// </summary>
        private void StworzyPlikCsvWKAtaloguWdrozenia(List<KategoriaKlienta> kategorieKlienta)
        {
            // Fields are joined with semicolons and not quoted, and a null Opis is written as an
            // empty field.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.AppendLine($"Id;Nazwa;Opis;Grupa;PokazujKlientowi");

            foreach (var kategorieKlienta1 in kategorieKlienta)
            {
                sb.AppendLine($"{kategorieKlienta1.Id};{kategorieKlienta1.Nazwa};{kategorieKlienta1.Opis ?? ""};{kategorieKlienta1.Grupa};{kategorieKlienta1.PokazujKlientowi}");
            }

            // The file name carries only day, month and year, so a second run on the same day
            // overwrites that day's backup.
            string timestampD = DateTime.Now.ToString("dd-MM-yyyy");
            // The path comes from the web application root through HttpContext.Current, so the
            // script needs a current HTTP request to write the backup.
            System.IO.File.WriteAllText(
              System.Web.HttpContext.Current.Server.MapPath("~") + "KategorieKlienta_" + timestampD + ".csv",
              sb.ToString(), System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// This shared BLL instance supplies the DbORM connection used by every query, delete, save
        /// and transaction in Uruchom.
        /// </summary>
        public IEvrotecBllCalosc Calosc = BllBaza<EvrotecBllCalosc>.PobierzInstancje;


        /// <summary>
        /// The private class only serves as a typed row for the visibility table, so those rows can
        /// be selected, deleted and saved.
        /// </summary>
        [Alias("WidocznosciTypow_KategorieKlientow")] // bez tego template string nie znajdzie odpowiedniej tabeli
        private class ClientCategoryVisibility_helper
        {
            /// <summary>
            /// DeleteByIds and SaveAll match rows on this Id, which WyliczId recomputes before the
            /// reinsert.
            /// </summary>
            public long Id { get; set; }
            public long IdParenta { get; set; }
            public long IdKategoriiKlienta { get; set; }
            public RodzajWidocznosci Widocznosc { get; set; }
            public Boolean Wymagana { get; set; }
        }
    }
}
