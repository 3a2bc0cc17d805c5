/*
 * Describes the filter for the admin table of form statuses. Each property holds one criterion,
 * and the status table model's columns name these properties through FilterPropertyName.
 */
using Newtonsoft.Json;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System.ComponentModel.DataAnnotations;

namespace EvroTec.Hurt.Model.AdminBeta.Form.Status;

[FriendlyName("Statusy formularzy")]
public class AdminBetaFormTemplateStatusTableFilter : AdminBetaObjectTableFilter
{
    [FriendlyName("ID")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)] 
    public long? Id { get; set; }

    [FriendlyName("Nazwa")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Name { get; set; }

    /// <summary>
    /// Nullable, so the filter can hold true, false or no value at all, while the matching table
    /// column is a plain bool.
    /// </summary>
    [FriendlyName("Wyślij wiadomość e-mail do autora wypełnionego formularza po zmianie na ten status")]
    [WymuszonyTypEdytora(TypEdytora.PoleBool)]
    public bool? SendsEmailOnStatusChange { get; set; }
}
