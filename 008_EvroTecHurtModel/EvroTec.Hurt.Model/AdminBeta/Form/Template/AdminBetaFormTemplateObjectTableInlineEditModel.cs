/*
 * Holds the values an admin can edit in place in a row of the form-template table. The template
 * table model's InlineEditPropertyName entries point at these properties with nameof.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Form.Template;

public class AdminBetaFormTemplateObjectTableInlineEditModel : AdminBetaObjectTableInlineEditModelBase
{
    [FriendlyName("Aktywny")]
    [WymuszonyTypEdytora(TypEdytora.PoleBool)]
    public bool Active { get; set; }

    [FriendlyName("Nazwa")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string Name { get; set; }

    [FriendlyName("Format tytułu formularza")]
    [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
    public string FormTitleFormat { get; set; }

    /// <summary>
    /// An array, so several OdbiorcaFormularza values can be chosen at once, unlike the single
    /// EmployeeAssignedToNewForm value in the next property.
    /// </summary>
    [FriendlyName("Powiadomienie e-mail dla pracownika o nowym formularzu")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [SlownikZEnuma(typeof(OdbiorcaFormularza))]
    public OdbiorcaFormularza[] RelatedEmployeesEmailNotification { get; set; }

    [FriendlyName("Pracownik przypisany do obsługi zgłoszenia")]
    [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
    [SlownikZEnuma(typeof(EmployeeAssignedToNewForm))]
    public EmployeeAssignedToNewForm RelatedDefaultAssignedEmployee { get; set; }

    /// <summary>
    /// The only property here marked Niewymagane. Because it is an int?, it can hold no value at
    /// all.
    /// </summary>
    [Niewymagane]
    [FriendlyName("Ilość dni do odpowiedzi na wypełniony formularz")]
    [WymuszonyTypEdytora(TypEdytora.Liczba)]
    public int? ResponseDays { get; set; }
}
