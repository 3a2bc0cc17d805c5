/*
 * Recalculates loyalty points for past documents. It selects history documents by kind and time
 * window and scores each one with the active point rules in their order. It then deletes the
 * document's earlier automatic entries and writes at most one new entry through the point-entry
 * provider. Position rules check each position against the rule's active conditions, while rules
 * acting on the total rewrite the running sum. Results and per-document failures go into a message
 * log returned through an out parameter rather than as thrown exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL.RegulyPunktowe;
using EvroTec.Hurt.Core.BLL.WarunkiRegulPunktow;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs.Point;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces.Punkty;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Punkty programu lojalnościowego naliczane dokumentom (HistoriaDokumentu) wg aktywnych reguł punktowych z ZadaniaDostep.
    /// </summary>
    public class PunktyDostep : IPunktyDostep
    {
        /// <summary> Autor wpisów punktów naliczanych przez platformę. </summary>
        public const string AutorPrzeliczenia = "System";

        private readonly IDaneDostep daneDostep;
        private readonly IZadaniaDostep zadaniaDostep;
        private readonly IPointEntryProvider pointEntryProvider;

        public PunktyDostep(IDaneDostep daneDostep, IZadaniaDostep zadaniaDostep, IPointEntryProvider pointEntryProvider)
        {
            this.daneDostep = daneDostep;
            this.zadaniaDostep = zadaniaDostep;
            this.pointEntryProvider = pointEntryProvider;
        }

        /// <summary>
        /// Dokumentom wybranych rodzajów, dodanym co najmniej poIluGodzinach godzin temu i utworzonym od odJakiejDaty, liczy punkty
        /// regułami w ich kolejności: reguła pozycji dodaje punkty za każdą pozycję spełniającą jej warunki, reguła działająca na punktach
        /// (np. zaokrąglenie) zmienia dotychczasową sumę, gdy dokument spełnia jej warunki. Poprzednie naliczenie dokumentu
        /// (wpisy z jego Id, niedodane ręcznie) jest zastępowane nowym; dokument bez punktów nie dostaje wpisu.
        /// </summary>
        public void PrzeliczPunkty(int poIluGodzinach, OdCzegoLiczycPunkty[] odCzegoLiczycPunkty, DateTime odJakiejDaty, out KomunikatyLog komunikaty)
        {
            // Created first so that every early return still hands the caller a log.
            komunikaty = new KomunikatyLog();
            // With no kinds the OR filter would be empty, giving "WHERE ()" and invalid SQL, so
            // the run stops with a warning instead.
            if (odCzegoLiczycPunkty == null || odCzegoLiczycPunkty.Length == 0)
            {
                komunikaty.Warning("Nie wybrano rodzajów dokumentów, od których liczyć punkty.");
                return;
            }
            // Rule order matters because rules acting on the total work on the sum built by the
            // rules before them.
            var reguly = zadaniaDostep.PobierzAktywneModuly<RegulaPunktowa>();
            if (reguly == null || reguly.Count == 0)
            {
                komunikaty.Info("Brak aktywnych reguł punktowych - punkty nie zostały przeliczone.");
                return;
            }

            // Turns the hour count into a cutoff. Example: 24 at noon means only documents added
            // by noon yesterday qualify. A negative value moves the cutoff into the future.
            var dokumenty = PobierzDokumenty(odCzegoLiczycPunkty, DateTime.Now.AddHours(-poIluGodzinach), odJakiejDaty);
            int zPunktami = 0;
            decimal suma = 0;
            foreach (var dokument in dokumenty)
            {
                try
                {
                    // Points are computed before the delete, so a failure inside a rule leaves the
                    // document's old entries untouched.
                    decimal punkty = PoliczPunkty(dokument, reguly);
                    // DodanyRecznie = 0 keeps manually added entries, and replacing the earlier
                    // automatic ones means a rerun does not count points twice.
                    daneDostep.DbORM.ExecuteSql("DELETE FROM PunktyWpisy WHERE DokumentId = @Id AND DodanyRecznie = 0", new { dokument.Id });
                    // A zero total writes nothing, while negative totals are written.
                    if (punkty != 0)
                    {
                        pointEntryProvider.Create(new PointEntryDto(dokument.KlientId, punkty, DateTime.Now, AutorPrzeliczenia, dokument.NazwaDokumentu, dokument.Id));
                        zPunktami++;
                        suma += punkty;
                    }
                }
                catch (Exception ex)
                {
                    // A failing document is logged and the loop moves on to the next one.
                    komunikaty.Danger($"Dokument {dokument.Id} ({dokument.NazwaDokumentu}): {ex.Message}");
                }
            }
            // The count includes every fetched document, even failed ones, while suma adds only
            // the entries actually written.
            komunikaty.Success($"Przeliczono punkty {dokumenty.Count} dokumentów ({string.Join(", ", odCzegoLiczycPunkty)}): {zPunktami} z punktami, razem {suma} pkt.");
        }

        /// <summary> Punkty dokumentu wg reguł w podanej kolejności. </summary>
        private decimal PoliczPunkty(HistoriaDokumentuBll dokument, IList<RegulaPunktowa> reguly)
        {
            // Positions are read once per document and reused by every rule.
            var pozycje = daneDostep.DbORM.SqlList<HistoriaDokumentuProdukt>(
                "SELECT Id, DokumentId, ProduktId, ProduktIdBazowy, Ilosc, JednostkaMiary FROM HistoriaDokumentuProdukt WHERE DokumentId = @Id ORDER BY Id", new { dokument.Id });
            // A client missing from the database is replaced by a stub holding only its Id, so
            // rules still get a non-null client whose name and email are empty.
            var klient = daneDostep.PobierzPojedynczy<Klient>(dokument.KlientId) ?? new Klient { Id = dokument.KlientId };
            dokument.Klient = new ClientDto { Id = klient.Id, Name = klient.Nazwa, Email = klient.Email };
            var dokumentDto = new DocumentDto(dokument);

            decimal punkty = 0;
            foreach (var regula in reguly)
            {
                // Inactive conditions are dropped. A position rule with no active position
                // conditions scores every position, because All over an empty sequence is true.
                var warunki = (regula.Warunki ?? new ModulStworzonyNaPodstawieZadania[0]).Where(x => x.Aktywne).ToList();
                if (regula is RegulaPunktowaPozycjiDokumentu regulaPozycji)
                {
                    // Takes a snapshot of the total before this rule, so every position of the
                    // rule sees the same prior sum. Example: with 10 points so far, each of three
                    // positions is passed 10, not a total already raised by earlier positions.
                    decimal punktyPoprzednichRegul = punkty;
                    foreach (var pozycja in pozycje.Where(x => SpelniaWarunkiPozycji(warunki, x, dokumentDto, klient)))
                    {
                        punkty += regulaPozycji.WyliczPunkty(pozycja, dokument, punktyPoprzednichRegul, klient);
                    }
                }
                else if (regula is RulesBasedOnAmountOfPoints regulaNaPunktach && regulaNaPunktach.CzySpelniaKryteria(dokument, warunki))
                {
                    // The result replaces the total instead of adding to it, and later rules start
                    // from the new value. Rules of any other type are skipped.
                    punkty = regulaNaPunktach.ExecuteActionsOnDocumentPoints(dokument, punkty);
                }
            }
            return punkty;
        }

        /// <summary> Czy pozycja spełnia wszystkie warunki pozycji reguły (warunek z OdwrocenieWarunku działa odwrotnie). </summary>
        private static bool SpelniaWarunkiPozycji(IEnumerable<ModulStworzonyNaPodstawieZadania> warunki, HistoriaDokumentuProdukt pozycja, DocumentDto dokument, Klient klient)
        {
            var pozycjaDto = new DocumentProductDto
            {
                Id = (int)pozycja.Id,
                DocumentId = pozycja.DokumentId,
                ProductId = pozycja.ProduktId,
                BaseProductId = pozycja.ProduktIdBazowy,
                Quantity = pozycja.Ilosc,
                UnitOfMeasure = pozycja.JednostkaMiary
            };
            // Each result is compared with OdwrocenieWarunku using !=, so a normal condition
            // passes on true and a reversed one passes only on false. A condition that is not a
            // WarunekRegulyPunktowej makes the cast throw, and that document is logged as failed.
            return warunki.OfType<IWarunekRegulyPozycjiDokumentu>()
                .All(x => x.SpelniaWarunek(pozycjaDto, dokument, klient) != ((WarunekRegulyPunktowej)x).OdwrocenieWarunku);
        }

        private List<HistoriaDokumentuBll> PobierzDokumenty(OdCzegoLiczycPunkty[] odCzegoLiczycPunkty, DateTime dodaneNajpozniej, DateTime utworzoneOd)
        {
            var rodzaje = new List<string>();
            // Distinct stops a kind chosen twice from adding a repeated clause. Enum values not
            // listed in the switch add nothing.
            foreach (var odCzego in odCzegoLiczycPunkty.Distinct())
            {
                switch (odCzego)
                {
                    case OdCzegoLiczycPunkty.Zamowienie:
                        rodzaje.Add("Rodzaj = @zamowienie");
                        break;
                    case OdCzegoLiczycPunkty.TylkoZamowieniaB2B:
                        rodzaje.Add("(Rodzaj = @zamowienie AND IdZamowieniaZPlatformy IS NOT NULL)");
                        break;
                    case OdCzegoLiczycPunkty.FakturyZaplacone:
                        rodzaje.Add("(Rodzaj = @faktura AND Zaplacono = 1)");
                        break;
                    case OdCzegoLiczycPunkty.FakturyNiezaplacone:
                        rodzaje.Add("(Rodzaj = @faktura AND Zaplacono = 0)");
                        break;
                }
            }
            // The kinds are joined with OR and then combined with both date bounds. Example:
            // Zamowienie plus FakturyZaplacone gives (Rodzaj = @zamowienie OR (Rodzaj = @faktura
            // AND Zaplacono = 1)). Only fixed clause text is placed into the string, and values
            // are passed as parameters.
            return daneDostep.DbORM.SqlList<HistoriaDokumentuBll>(
                $@"SELECT Id, KlientId, Rodzaj, NazwaDokumentu, IdZamowieniaZPlatformy, DataDodania, DataUtworzenia, WalutaId, walutaB2b,
                          WartoscNetto, WartoscBrutto, WartoscNalezna, Zaplacono
                   FROM HistoriaDokumentu WHERE ({string.Join(" OR ", rodzaje)}) AND DataDodania <= @dodaneNajpozniej AND DataUtworzenia >= @utworzoneOd
                   ORDER BY Id",
                new { zamowienie = RodzajDokumentu.Zamowienie, faktura = RodzajDokumentu.Faktura, dodaneNajpozniej, utworzoneOd });
        }
    }
}
