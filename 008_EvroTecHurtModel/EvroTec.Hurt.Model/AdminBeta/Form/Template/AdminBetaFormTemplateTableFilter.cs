/*
 * Defines the criteria for filtering the form-template admin table. Scalars are nullable and
 * arrays may be null, so each criterion can be absent, and an array holds several values for one
 * dictionary field. Dictionary entries come either from an enum through SlownikZEnuma or from an
 * API path through PobieranieSlownikaApi. The template table model links its columns to these
 * properties with nameof, and several of its string columns are filtered through the id or enum
 * arrays here.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.ComponentModel.DataAnnotations;

namespace EvroTec.Hurt.Model.AdminBeta.Form.Template;

[FriendlyName("Szablony formularzy")]
public class AdminBetaFormTemplateTableFilter : AdminBetaObjectTableFilter
{
    [FriendlyName("ID")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public long? Id { get; set; }

    [FriendlyName("Aktywny")]
    [WymuszonyTypEdytora(TypEdytora.PoleBool)]
    public bool? Active { get; set; }

    [FriendlyName("Nazwa")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Name { get; set; }

    [FriendlyName("Format tytułu formularza")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string FormTitleFormat { get; set; }

    /// <summary>
    /// A plural array of EmployeeAssignedToNewForm, while the inline edit model holds one value, so
    /// the filter can list several choices but an edit sets only one.
    /// </summary>
    [FriendlyName("Pracownik przypisany do obsługi zgłoszenia")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [SlownikZEnuma(typeof(EmployeeAssignedToNewForm))]
    public EmployeeAssignedToNewForm[] RelatedDefaultAssignedEmployees { get; set; }

    /// <summary>
    /// Employee ids, loaded from the client employee dictionary endpoint rather than from an enum.
    /// </summary>
    [FriendlyName("Pracownik")]
    [PobieranieSlownikaApi("/api3/client/employeeDictionary")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    public long[] AssignedEmployeeIds { get; set; }

    [FriendlyName("Wysyłaj kopię wiadomości dla pracownika przypisanego do obsługi zgłoszeń na określone adresy e-mail")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string AdditionalBccMailAddresses { get; set; }

    [FriendlyName("Ilość dni do odpowiedzi na wypełniony formularz")]
    [WymuszonyTypEdytora(TypEdytora.Liczba)]
    public int? ResponseDays { get; set; }

    [FriendlyName("Powiadomienie e-mail dla pracownika o nowym formularzu")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [SlownikZEnuma(typeof(OdbiorcaFormularza))]
    public OdbiorcaFormularza[] RelatedEmployeesEmailNotification { get; set; }

    /// <summary>
    /// This property and the next three all load from the same status dictionary endpoint, so each
    /// one holds status ids. The table model shows the matching statuses as text columns.
    /// </summary>
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [PobieranieSlownikaApi(path: "/api3/form/dictionary/status")]
    [FriendlyName("Statusy obowiązujące w formularzu")]
    public long[] StatusesIds { get; set; }

    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [PobieranieSlownikaApi(path: "/api3/form/dictionary/status")]
    [FriendlyName("Status domyślny formularza")]
    public long[] DefaultStatusesIds { get; set; }

    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [PobieranieSlownikaApi(path: "/api3/form/dictionary/status")]
    [FriendlyName("Statusy zamykające formularz")]
    public long[] ClosingStatusIds { get; set; }

    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [PobieranieSlownikaApi(path: "/api3/form/dictionary/status")]
    [FriendlyName("Statusy resetujące dni do odpowiedzi")]
    public long[] ResponseDaysResetStatusIds { get; set; }
}
