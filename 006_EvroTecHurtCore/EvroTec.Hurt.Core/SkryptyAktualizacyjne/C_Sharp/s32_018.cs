/*
 * Migrates form statuses from comma-separated text columns to references into the StatusFormularza
 * table, then drops the text columns. Uruchom first collects every distinct status phrase used by
 * forms, reuses the ids of names already in StatusFormularza and inserts the rest, building one
 * case-insensitive name-to-id map. That map then drives three rewrites: each filled form gets an
 * integer Status, each form gets its default and closing statuses as ids, and each form-status
 * pair becomes a FormularzStatus row. The private aliased classes expose only the new columns to
 * OrmLite, and the helper classes carry the old text values read by raw SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack.DataAnnotations;
using ServiceStack.DesignPatterns.Model;
using ServiceStack.OrmLite;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_018 : ISkryptAktualizujacy
    {
        /// <summary>
        /// Obtained from BllBaza&lt;EvrotecBllCalosc&gt;.PobierzInstancje when the script object is
        /// built; every query below goes through its DostepDane.DbORM connection, not through the
        /// dbContext parameter.
        /// </summary>
        private IEvrotecBllCalosc Calosc { get; } = BllBaza<EvrotecBllCalosc>.PobierzInstancje;

        public void Uruchom(IQueryWrapper dbContext)
        {
            // Case-insensitive with the invariant culture, so "nowy" and "Nowy" resolve to the
            // same id; Add throws if one name is added twice.
            var slownikStatusow = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
            // CROSS APPLY STRING_SPLIT (SQL Server) turns each form's Statusy text into rows, and
            // DISTINCT over the trimmed values yields each phrase once, e.g. "A, B" and "B,C" give
            // A, B, C.
            var listaRozdzielona = Calosc.DostepDane.DbORM.SqlList<string>($"SELECT distinct Rtrim(Ltrim(value)) FROM {nameof(Formularz)}" +
                                                                           $"  CROSS APPLY STRING_SPLIT({nameof(Formularz.Statusy)}, ',');");
            var statusyDoDodania = new List<s32_018_StatusFormularza>();
            // Existing status names mapped to their ids, used to reuse rather than duplicate
            // entries.
            var słownikStatusey = Calosc.DostepDane.DbORM.GetDictionary<string, int>($"select {nameof(StatusFormularza.Nazwa)}, Cast({nameof(StatusFormularza.Id)} as int) from {nameof(StatusFormularza)}");
            foreach (var frazaStatusu in listaRozdzielona)
            {
                // A phrase already in StatusFormularza keeps its id; any other phrase becomes a
                // new row to insert.
                if (słownikStatusey.TryGetValue(frazaStatusu, out var id))
                {
                    slownikStatusow.Add(frazaStatusu, id);
                }
                else
                {
                    statusyDoDodania.Add(new s32_018_StatusFormularza(frazaStatusu));
                }
            }

            if (statusyDoDodania.Any())
            {
                Calosc.DostepDane.DbORM.SaveAll(statusyDoDodania);
            }
            // Reads the Id that SaveAll filled in from the auto-increment column, so this loop has
            // to run after the insert above.
            foreach (var statusDoDodania in statusyDoDodania)
            {
                slownikStatusow.Add(statusDoDodania.Nazwa, statusDoDodania.Id);
            }
            var dane = Calosc.DostepDane.DbORM.SqlList<FormularzHelp>(
                $"select {nameof(Formularz.Id)}, {nameof(Formularz.Statusy)}, {nameof(FormularzHelp.StatusDomyslny_old)} = case when {nameof(Formularz.StatusDomyslny_old)} is not null then Rtrim(Ltrim({nameof(Formularz.StatusDomyslny_old)}))" +
                $"else NULL end, {nameof(FormularzHelp.StatusyZamykajace_old)} = case when {nameof(Formularz.StatusyZamykajace_old)} is not null then Rtrim(Ltrim({nameof(Formularz.StatusyZamykajace_old)})) else NULL end " +
                $"from formularz");
            // Only filled forms that still have an old status text are read, trimmed in SQL so the
            // map lookup matches.
            var wypelnione = Calosc.DostepDane.DbORM.SqlList<FormularzWypelnionyHelp>($"select {nameof(FormularzWypelniony.Id)}, Status_old = Rtrim(Ltrim({nameof(FormularzWypelniony.Status_old)})) from {nameof(FormularzWypelniony)} where {nameof(FormularzWypelniony.Status_old)} is not null");
            foreach (var formularzWypelniony in wypelnione)
            {
                // An unknown phrase stops the whole script with a message naming the filled form,
                // rather than leaving its Status unset.
                if (!slownikStatusow.TryGetValue(formularzWypelniony.Status_old, out var status))
                {
                    throw new Exception($"Nie udało się ustawić statusu na podstawie frazy: '{formularzWypelniony.Status_old}' na formularzu wypełnionym o id: '{formularzWypelniony.Id}'." +
                        $" W slowniku statusow nie ma takiego statusu (są tylko: {string.Join(", ", slownikStatusow)}) - trzeba ręcznie w bazie poprawić status tego formularza wypełnionego na status ze słownika.");
                }
                // Writes only the Status column of the one row whose Id matches.
                Calosc.DostepDane.DbORM.UpdateOnly(new s32_018_FormularzWypelniony() { Status = status }, x => x.Status, x => x.Id == formularzWypelniony.Id);
            }
            var formularzeDoAktualizacji = new List<s32_018_FormularzStatus>();
            foreach (var formularzHelp in dane)
            {
                // Empty pieces are dropped and each piece is trimmed, so "A, ,B," yields lookups
                // for "A" and "B" only.
                foreach (var statusString in formularzHelp.Statusy.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!slownikStatusow.TryGetValue(statusString.Trim(), out var rozdzielonyStatus))
                    {
                        throw new Exception($"Nie udało się ustawić statusu (dostępne statusy) na podstawie frazy: {statusString.Trim()} na formularzu od id: {formularzHelp.Id}");
                    }
                    formularzeDoAktualizacji.Add(new s32_018_FormularzStatus(formularzHelp.Id, rozdzielonyStatus));
                }
                int? statusDomyslny = null;
                if (!string.IsNullOrEmpty(formularzHelp.StatusDomyslny_old))
                {
                    // An unknown default phrase does not throw; the default status then stays
                    // null.
                    if (slownikStatusow.TryGetValue(formularzHelp.StatusDomyslny_old.Trim(), out var status))
                    {
                        statusDomyslny = status;
                    }
                }

                List<int> zamykajaceStatusy = null;

                // Null old closing statuses leave zamykajaceStatusy null, which is written as a
                // null array below.
                if (formularzHelp.StatusyZamykajace_old != null)
                {
                    zamykajaceStatusy = new List<int>();
                    foreach (var statusZamykajacy in formularzHelp.StatusyZamykajace_old)
                    {
                        if (!slownikStatusow.TryGetValue(statusZamykajacy.Trim(), out var status))
                        {
                            throw new Exception($"Nie udało się ustawić statusu (statusy zamykające) na podstawie frazy: {statusZamykajacy.Trim()} na formularzu od id: {formularzHelp.Id}");
                        }
                        zamykajaceStatusy.Add(status);
                    }
                }

                // Updates only the two new columns of this form, overwriting them even when both
                // are null.
                Calosc.DostepDane.DbORM.UpdateOnly(new s32_018_Formularz() { StatusDomyslny = statusDomyslny, StatusyZamykajace = zamykajaceStatusy?.ToArray() },
                    x => new { x.StatusDomyslny , x.StatusyZamykajace },
                    x => x.Id == formularzHelp.Id);
            }

            if (formularzeDoAktualizacji.Any())
            {//zapytanie
                // Inserts every collected form-status pair in one call after all forms have been
                // processed.
                Calosc.DostepDane.DbORM.SaveAll(formularzeDoAktualizacji);
            }
            // The old columns are dropped last, because every read above depends on them; once
            // dropped, a second run cannot re-read the text values.
            const string deleteTemplate = "ALTER TABLE dbo.{0} DROP COLUMN {1}";
            Calosc.DostepDane.DbORM.ExecuteNonQuery(string.Format(deleteTemplate, nameof(Formularz), nameof(Formularz.StatusDomyslny_old)));
            Calosc.DostepDane.DbORM.ExecuteNonQuery(string.Format(deleteTemplate, nameof(Formularz), nameof(Formularz.Statusy)));
            Calosc.DostepDane.DbORM.ExecuteNonQuery(string.Format(deleteTemplate, nameof(Formularz), nameof(Formularz.StatusyZamykajace_old)));
            Calosc.DostepDane.DbORM.ExecuteNonQuery(string.Format(deleteTemplate, nameof(FormularzWypelniony), nameof(FormularzWypelniony.Status_old)));

        }

        /// <summary>
        /// Mapped onto the Formularz table but listing only the columns this script writes.
        /// </summary>
        [Alias(nameof(Formularz))]
        private class s32_018_Formularz : IHasIntId
        {
            [PrimaryKey, AutoIncrement]
            public int Id { get; set; }
            public int? StatusDomyslny { get; set; }
            public int[] StatusyZamykajace { get; set; }
        }
        [Alias(nameof(FormularzWypelniony))]
        private class s32_018_FormularzWypelniony : IHasIntId
        {
            [PrimaryKey, AutoIncrement]
            public int Id { get; set; }
            public int Status { get; set; }
        }
        [Alias(nameof(FormularzStatus))]
        private class s32_018_FormularzStatus : IWyliczaneId
        {
            public s32_018_FormularzStatus() { }
            public s32_018_FormularzStatus(int formularzId, int idStatusu)
            {
                FormularzId = formularzId;
                IdStatusu = idStatusu;
                // The key is derived from the text "{FormularzId}_{IdStatusu}", e.g. form 5 with
                // status 3 gives "5_3"; the [Ignore] attribute keeps Id out of the stored columns.
                Id = WyliczId(out _, ustawZnak: 0);
            }

            [Ignore]
            public long Id { get; set; }
            public int FormularzId { get; set; }
            public int IdStatusu { get; set; }
            public long WyliczId(out string fraza, int ustawZnak = 0)
            {
                fraza = $"{FormularzId}_{IdStatusu}";
                return fraza.WygenerujIDObiektuSHAWersjaLong(ustawZnak);
            }
        }
        [Alias(nameof(StatusFormularza))]
        private class s32_018_StatusFormularza : IHasIntId
        {
            public s32_018_StatusFormularza() { }
            public s32_018_StatusFormularza(string nazwa) { Nazwa = nazwa; }
            [PrimaryKey, AutoIncrement]
            public int Id { get; set; }
            public string Nazwa { get; set; }
        }
        
        /// <summary>
        /// Holds one form's old text values as returned by the raw SQL query.
        /// </summary>
        private class FormularzHelp
        {
            public int Id { get; set; }
            public string Statusy { get; set; }
            public string StatusDomyslny_old { get; set; }
            public string[] StatusyZamykajace_old { get; set; }
        }
        private class FormularzWypelnionyHelp
        {
            public int Id { get; set; }
            public string Status_old { get; set; }
        }
    }
}
