/*
 * Platform module that turns filled forms into tickets on an external help-desk REST API. Each run
 * resolves the configured active template, makes sure it has a hidden AutovalidToken field, loads
 * the filled forms in the input status and fetches all their field values in one batch. For each
 * form it checks the author's point balance, reads the VIN, glass position and detailed
 * description, and posts a JSON ticket. It then stores the returned ticket id in the token field,
 * deducts points and moves the form to the post-send status. Per-form problems go into the
 * returned log and the loop carries on.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using RestSharp;
using EvroTec.Hurt.Api.EvrotecApiHelper;
using EvroTec.Hurt.Core.BLL.RegulyKoszyka.KlasyBazowe;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Providers.Point;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;
using EvroTec.Hurt.Model.Contracts.DTOs.Point;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web;

namespace EvroTec.Hurt.Core.ModulyPlatformy
{
    /// <summary>
    /// Configured through the attributed public properties below, which the admin editor shows in
    /// the named groups. WykonajIZwrocKomunikaty is the entry point and collects its per-form
    /// messages in the log it returns.
    /// </summary>
    [FriendlyName("Wysyłanie formularzy do Autovalid (identyfikacja szyb)",
        FriendlyOpis = "Wysyła formularze z wybranym statusem do systemu Autovalid (Freshdesk) w celu identyfikacji szyb samochodowych.")]
    public class WyslijFormularzeDoAutovalid : ModulPlatformy
    {
        /// <summary>
        /// Injected providers for form templates, filled forms and their field values, clients and
        /// point entries, plus configuration such as the default language id.
        /// </summary>
        private readonly IClientProvider _clientProvider;
        private readonly IPointEntryProvider _pointEntryProvider;
        private readonly IConfigBLL _configBll;
        private readonly IFormTemplateFieldProvider _formTemplateFieldProvider;
        private readonly IFilledFormTemplateFieldProvider _filledFormTemplateFieldProvider;
        private readonly IFilledFormTemplateProvider _filledFormTemplateProvider;
        private readonly IFormTemplateProvider _formTemplateProvider;

        /// <summary>
        /// The template whose filled forms are processed, which is also the template that receives
        /// the hidden AutovalidToken field.
        /// </summary>
        [FriendlyName("Formularz")]
        [WymuszonyTypEdytora(TypEdytora.SelectListModel)]
        [PobieranieSlownikaApi("/api3/form/dictionary/allFormTemplates")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Formularz", 1)]
        public long FormularzId { get; set; }

        /// <summary>
        /// These field ids are matched against FormTemplateFieldId of each filled value, and a form
        /// lacking any one of the three is skipped with an alert.
        /// </summary>
        [FriendlyName("ID pola VIN w formularzu")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Formularz", 1)]
        public long PoleVinId { get; set; }

        /// <summary>
        /// Its value becomes car_glass in the ticket; for a select list the selected option's
        /// FriendlyName is sent rather than the stored value.
        /// </summary>
        [FriendlyName("ID pola pozycji szyby w formularzu (wartości: Front / Side / Rear)")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Formularz", 1)]
        public long PolePozycjiSzybyId { get; set; }

        [FriendlyName("ID pola z dokładnym opisem pozycji szyby w formularzu")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Formularz", 1)]
        public long PoleDokladnegoOpisuSzybyId { get; set; }

        /// <summary>
        /// Only forms with this status are picked up. Forms skipped for missing fields or a failed
        /// send keep it, so every later run tries them again.
        /// </summary>
        [FriendlyName("Status formularzy do wysłania")]
        [WymuszonyTypEdytora(TypEdytora.SelectListModel)]
        [PobieranieSlownikaApi("/api3/form/dictionary/status")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Statusy", 2)]
        public long StatusWejsciowyId { get; set; }

        [FriendlyName("Status po wysłaniu do Autovalid")]
        [WymuszonyTypEdytora(TypEdytora.SelectListModel)]
        [PobieranieSlownikaApi("/api3/form/dictionary/status")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Statusy", 2)]
        public long StatusPoWysylceId { get; set; }

        [FriendlyName("Status po otrzymaniu odpowiedzi")]
        [WymuszonyTypEdytora(TypEdytora.SelectListModel)]
        [PobieranieSlownikaApi("/api3/form/dictionary/status")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Statusy", 2)]
        public long StatusOdpowiedziId { get; set; }

        [FriendlyName("Status gdy brak punktów")]
        [WymuszonyTypEdytora(TypEdytora.SelectListModel)]
        [PobieranieSlownikaApi("/api3/form/dictionary/status")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Statusy", 2)]
        public long StatusBrakPunktowId { get; set; }

        /// <summary>
        /// Both the balance a client needs before a send and the amount deducted after a successful
        /// send.
        /// </summary>
        [FriendlyName("Koszt punktów za jedno zapytanie Autovalid")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Punkty", 3)]
        public int KosztPunktow { get; set; }

        /// <summary>
        /// A client with any of these category ids skips both the balance check and the deduction,
        /// and null means no client is exempt.
        /// </summary>
        [FriendlyName("Kategorie klientów pomijane przy sprawdzaniu punktów")]
        [PobieranieSlownika_ZBazyDanych(typeof(KategoriaKlienta))]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Punkty", 3)]
        public long[] KategorieZwolnioneZPunktow { get; set; }

        /// <summary>
        /// Loaded as the acting user for the form queries and status updates; its Email also
        /// authors the point deduction entry.
        /// </summary>
        [FriendlyName("Autor komentarzy Autovalid (pracownik systemowy)")]
        [WymuszonyTypEdytora(TypEdytora.SelectListModel)]
        [PobieranieSlownikaApi("/api3/client/employeeDictionary")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Konfiguracja", 4)]
        public long PracownikId { get; set; }

        /// <summary>
        /// Sent as the HTTP Basic user name, with the literal X as password.
        /// </summary>
        [FriendlyName("API Key Autovalid (Freshdesk)")]
        [WymuszonyTypEdytora(TypEdytora.Password)]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Autovalid API", 5)]
        public string ApiKey { get; set; }

        /// <summary>
        /// Put as the requester email into every ticket body.
        /// </summary>
        [FriendlyName("Email konta integracyjnego w systemie Autovalid")]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Autovalid API", 5)]
        public string AutovalidEmail { get; set; }

        [FriendlyName("Webhook API Key (nagłówek Authorization: Bearer)")]
        [WymuszonyTypEdytora(TypEdytora.Password)]
        [WidoczneListaAdmin(true, true, true, false, true)]
        [GrupaAtttribute("Autovalid API", 5)]
        public string WebhookApiKey { get; set; }

        /// <summary>
        /// Dependencies arrive through the constructor, and the module keeps no other state besides
        /// its configured properties.
        /// </summary>
        public WyslijFormularzeDoAutovalid(
            IFilledFormTemplateProvider filledFormTemplateProvider,
            IClientProvider clientProvider,
            IPointEntryProvider pointEntryProvider,
            IConfigBLL configBll,
            IFormTemplateFieldProvider formTemplateFieldProvider,
            IFilledFormTemplateFieldProvider filledFormTemplateFieldProvider,
            IFormTemplateProvider formTemplateProvider)
        {
            _filledFormTemplateProvider = filledFormTemplateProvider;
            _clientProvider = clientProvider;
            _pointEntryProvider = pointEntryProvider;
            _configBll = configBll;
            _formTemplateFieldProvider = formTemplateFieldProvider;
            _filledFormTemplateFieldProvider = filledFormTemplateFieldProvider;
            _formTemplateProvider = formTemplateProvider;
            // Gives each new instance a random default key, so the property never starts empty.
            WebhookApiKey = GenerujLosowyWebhookApiKey();
        }

        /// <summary>
        /// 32 bytes from a cryptographic RNG encode to 44 base64 characters ending in one '='.
        /// Stripping '+', '/' and '=' leaves a header-friendly token of at most 43 characters, or
        /// fewer when '+' or '/' occurred.
        /// </summary>
        private static string GenerujLosowyWebhookApiKey()
        {
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return Convert.ToBase64String(bytes).Replace("+", "").Replace("/", "").Replace("=", "");
        }

        /// <summary>
        /// JSON body of a ticket-create request, where JsonProperty fixes the lower-case and
        /// snake_case keys that are written.
        /// </summary>
        private class FreshdeskTicketRequestDto
        {
            [JsonProperty("email")]
            public string Email { get; set; }

            [JsonProperty("status")]
            public int Status { get; set; }

            [JsonProperty("priority")]
            public int Priority { get; set; }

            [JsonProperty("subject")]
            public string Subject { get; set; }

            [JsonProperty("description")]
            public string Description { get; set; }

            [JsonProperty("custom_fields")]
            public FreshdeskCustomFieldsDto CustomFields { get; set; }
        }

        /// <summary>
        /// Nested under custom_fields, carrying the VIN and glass position.
        /// </summary>
        private class FreshdeskCustomFieldsDto
        {
            [JsonProperty("vin")]
            public string Vin { get; set; }

            [JsonProperty("car_glass")]
            public string CarGlass { get; set; }
        }

        /// <summary>
        /// Only the new ticket's id is read; Newtonsoft ignores the other JSON fields during
        /// deserialization.
        /// </summary>
        private class FreshdeskTicketResponseDto
        {
            [JsonProperty("id")]
            public long Id { get; set; }
        }

        /// <summary>
        /// Each form is handled on its own. A skip or a failure only logs and continues, so one bad
        /// form does not stop the others.
        /// </summary>
        public override KomunikatyLog WykonajIZwrocKomunikaty()
        {
            var logs = new KomunikatyLog();

            var formTemplate = _formTemplateProvider.GetSingleActiveFormTemplate(FormularzId, _configBll.JezykIDDomyslny);
            // Without an active template nothing is processed and only this alert is returned.
            if (formTemplate == null)
            {
                logs.Add(new Komunikat($"Nie udalo się znaleść aktywnego formularza o id: {FormularzId}", KomunikatRodzaj.Alert));
                return logs;
            }

            // The token field is found by the description "AutovalidToken", the same text
            // WygenerujPoleAutovalidToken uses as its label.
            var autovalidTokenField = _formTemplateFieldProvider.GetFieldByFormIdAndDescription(
                _configBll.JezykIDDomyslny,
                FormularzId,
                "AutovalidToken");

            if (autovalidTokenField == null)
            {
                autovalidTokenField = WygenerujPoleAutovalidToken();
                _formTemplateFieldProvider.PutFormTemplateField(
                    autovalidTokenField,
                    null,
                    FormularzId,
                    TypPolaFormularza.TextInput,
                    true,
                    _configBll.JezykIDDomyslny);
                // Read back after saving because the Put result is not used, and each stored
                // ticket id needs this field's database Id.
                autovalidTokenField = _formTemplateFieldProvider.GetFieldByFormIdAndDescription(
                    _configBll.JezykIDDomyslny,
                    FormularzId,
                    "AutovalidToken");
            }

            var pracownik = _clientProvider.PobierzPracownika(PracownikId);

            // Filter: forms of this template only, currently in StatusWejsciowyId, queried as the
            // configured employee.
            var filledForms = _filledFormTemplateProvider.GetFilteredFilledFormTemplates(
                f =>
                {
                    f.WithFormTemplateIds(new[] { FormularzId })
                        .WithStatusId(StatusWejsciowyId);
                },
                pracownik);

            // One client serves the whole run with a 30-second timeout. The base URL comes from
            // the AutovalidUrl app setting, with a built-in default when the setting is absent.
            var restClient = new RestClient(
                new RestClientOptions(System.Configuration.ConfigurationManager.AppSettings["AutovalidUrl"] ?? "https://autovalid.freshdesk.com")
                {
                    MaxTimeout = 30000
                });

            // One batch query returns all field values keyed by filled form id, which the loop
            // reads with TryGetValue.
            var filledFormIds = filledForms.Select(x => x.Id).ToArray();
            var filledFormFieldsDictionary = _filledFormTemplateFieldProvider
                .GetFilledFormIdVsFields(false, true, filledFormIds);

            foreach (var zapelnionyFormularz in filledForms)
            {
                var klient = _clientProvider.GetClient(zapelnionyFormularz.AuthorId, pracownik);

                // Sprawdzenie punktów klienta (pomijane dla zwolnionych kategorii)
                var klientZwolniony = KategorieZwolnioneZPunktow != null
                    && KategorieZwolnioneZPunktow.Any(k => klient.CategoryIds.Contains(k));
                // Exempt means sharing at least one category id with KategorieZwolnioneZPunktow;
                // for example, client categories [3, 7] with exempt [7] skips the check.
                if (!klientZwolniony)
                {
                    var punktyKlienta = _pointEntryProvider.GetPointsSum(klient.Id, klient);
                    // For example, a sum of 4 with KosztPunktow 5 moves the form to
                    // StatusBrakPunktowId without sending it, and no points are taken.
                    if (punktyKlienta < KosztPunktow)
                    {
                        _filledFormTemplateProvider.UpdateFilledFormTemplateStatusAndReturnOldStatus(
                            zapelnionyFormularz.Id,
                            pracownik,
                            StatusBrakPunktowId,
                            "system",
                            _configBll.JezykIDDomyslny);
                        logs.Add(new Komunikat($"Formularz {zapelnionyFormularz.Id}: brak punktów (saldo: {punktyKlienta})"));
                        continue;
                    }
                }

                // A form with no field values keeps the input status and is retried on every run.
                if (!filledFormFieldsDictionary.TryGetValue(zapelnionyFormularz.Id, out var filledFields))
                {
                    logs.Add(new Komunikat($"Formularz {zapelnionyFormularz.Id}: brak wypełnionych pól", KomunikatRodzaj.Alert));
                    continue;
                }

                // FirstOrDefault takes the first value when a field id occurs more than once.
                var poleVin = filledFields.FirstOrDefault(p => p.FormTemplateFieldId == PoleVinId);
                var polePozycja = filledFields.FirstOrDefault(p => p.FormTemplateFieldId == PolePozycjiSzybyId);
                var poleOpis = filledFields.FirstOrDefault(p => p.FormTemplateFieldId == PoleDokladnegoOpisuSzybyId);

                if (poleVin == null || polePozycja == null || poleOpis == null)
                {
                    logs.Add(new Komunikat($"Formularz {zapelnionyFormularz.Id}: brak pola VIN, pozycji szyby lub dokładnego opisu pozycji szyby", KomunikatRodzaj.Alert));
                    continue;
                }

                var valueVin = WyciagnijWartoscPolaFormularza(poleVin);
                var valueSzyba = WyciagnijWartoscPolaFormularza(polePozycja);
                var valueOpis = WyciagnijWartoscPolaFormularza(poleOpis);

                // Null means one of the three values was null, while empty strings still pass and
                // are sent as they are.
                var body = WygenerujBodyRequestu(valueVin, valueSzyba, valueOpis);
                if (body == null)
                {
                    logs.Add(new Komunikat($"Formularz {zapelnionyFormularz.Id}: brak wartości VIN lub pozycji szyby", KomunikatRodzaj.Alert));
                    continue;
                }

                // After a failed send no token is stored, no points are taken and the status stays
                // unchanged, so the next run resends the form.
                var ticketResponse = WyslijTicketDoFreshdesk(body, restClient, logs, zapelnionyFormularz);
                if (ticketResponse == null)
                    continue;

                // Records in the hidden token field which ticket this form produced.
                var filledTokenField = new FilledFormTemplateFieldDto
                {
                    Value = ticketResponse.Id.ToString(),
                    FilledFormId = zapelnionyFormularz.Id,
                    FormTemplateFieldId = autovalidTokenField.Id
                };

                _filledFormTemplateFieldProvider.PutInternalFormTemplateField(
                    zapelnionyFormularz.Id,
                    autovalidTokenField.Id,
                    new[] { filledTokenField });

                // Zdjęcie punktów klientowi (nie dotyczy zwolnionych kategorii)
                if (!klientZwolniony)
                {
                    // The deduction follows the stored token and comes before the status change,
                    // which runs last; until that step the form still matches the input filter.
                    ZdejmujPunktyKlientowi(klient, KosztPunktow, pracownik, formTemplate);
                }

                // Moving to StatusPoWysylceId takes the form out of the input filter, so later
                // runs do not send it again.
                _filledFormTemplateProvider.UpdateFilledFormTemplateStatusAndReturnOldStatus(
                    zapelnionyFormularz.Id,
                    pracownik,
                    StatusPoWysylceId,
                    "system",
                    _configBll.JezykIDDomyslny);

                logs.Add(new Komunikat($"Formularz {zapelnionyFormularz.Id}: wysłano do Autovalid (ticketId={ticketResponse.Id})"));
            }

            return logs;
        }

        /// <summary>
        /// Select-list fields give the chosen option's FriendlyName, and every other field gives
        /// its raw Value, which may be null.
        /// </summary>
        private string WyciagnijWartoscPolaFormularza(FilledFormTemplateFieldDto pole)
        {
            return pole is FilledFormTemplateSelectListFieldDto selectListField
                ? selectListField.SelectedOption.FriendlyName
                : pole.Value;
        }

        /// <summary>
        /// Deducts by creating one point entry with a negated amount, stamped with local time and
        /// described by the template name and id; for example, KosztPunktow 5 becomes -5.
        /// </summary>
        private void ZdejmujPunktyKlientowi(ClientDto klient, int kosztPunktow, ClientDto pracownik, FormTemplateDto formularz)
        {
            var entry = new PointEntryDto(
                klient.Id,
                -kosztPunktow,
                DateTime.Now,
                pracownik.Email,
                $"Formularz: {formularz.Name}[{formularz.Id}]",
                0,
                false);

            _pointEntryProvider.Create(new[] { entry });
        }

        /// <summary>
        /// A text field hidden from clients, admin lists and filters, used only to hold the ticket
        /// id.
        /// </summary>
        private FormTemplateFieldDto WygenerujPoleAutovalidToken()
        {
            return new FormTemplateFieldDto
            {
                FormTemplateId = FormularzId,
                LabelHTML = "AutovalidToken",
                FieldType = TypPolaFormularza.TextInput,
                VisibleForClient = false,
                VisibleOnAdminList = false,
                VisibleInFilters = false,
                Required = false,
                Active = true
            };
        }

        private FreshdeskTicketResponseDto WyslijTicketDoFreshdesk(
            string body,
            RestClient restClient,
            KomunikatyLog logs,
            FilledFormTemplateDto formularz)
        {
            // For example, a key abc becomes the base64 of "abc:X".
            var authValue = Convert.ToBase64String(Encoding.ASCII.GetBytes($"{ApiKey}:X"));

            var request = new RestRequest("/api/v2/tickets", Method.Post);
            request.AddHeader("Authorization", "Basic " + authValue);
            request.AddStringBody(body, "application/json");

            RestResponse response;
            try
            {
                // Any exception from Execute or BreakFlowIfNotValid is logged as a warning and
                // turns into a null result.
                response = restClient.Execute(request);
                response.BreakFlowIfNotValid(request, restClient);
            }
            catch (Exception ex)
            {
                logs.Add(new Komunikat($"Formularz {formularz.Id}: błąd wysyłki do Autovalid — {ex.Message}", KomunikatRodzaj.Ostrzezenie));
                return null;
            }

            // Only a successful response with content is deserialized. Anything else, or JSON that
            // yields null, logs an alert and returns null to the caller.
            var dto = response.IsSuccessful && response.Content != null
                ? JsonConvert.DeserializeObject<FreshdeskTicketResponseDto>(response.Content)
                : null;

            if (dto == null)
            {
                logs.Add(new Komunikat($"Formularz {formularz.Id}: błąd wysyłki do Autovalid (odpowiedź null)", KomunikatRodzaj.Alert));
            }

            return dto;
        }

        /// <summary>
        /// Any null value returns null, which the caller logs before skipping the form.
        /// </summary>
        private string WygenerujBodyRequestu(string poleVin, string poleSzyby, string opisSzyby)
        {
            if (poleVin == null || poleSzyby == null || opisSzyby == null)
                return null;

            // Status 2 and priority 1 are fixed numeric codes sent with each ticket, and the VIN
            // doubles as the subject.
            var dto = new FreshdeskTicketRequestDto
            {
                Email = AutovalidEmail,
                Status = 2,
                Priority = 1,
                Subject = poleVin,
                Description = opisSzyby,
                CustomFields = new FreshdeskCustomFieldsDto
                {
                    Vin = poleVin,
                    CarGlass = poleSzyby
                }
            };

            return JsonConvert.SerializeObject(dto);
        }
    }
}
