/*
 * Describes one row of the form-template admin table. Each AdminObjectTableColumn ties a property
 * to a filter property with nameof, and where the value can be edited in place it also ties the
 * property to the inline edit model. Id, the four status columns and AdditionalBccMailAddresses
 * have no inline edit link. Only Id, Active, Name, FormTitleFormat and ResponseDays can be
 * ordered. Several columns are strings, while the filter and the edit model hold the same data as
 * enums or id arrays.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Form.Template;

[FriendlyName("Szablony formularzy")]
public class AdminBetaFormTemplateTableModel : AdminBetaObjectTableModelWithActions
{
    [FriendlyName("ID")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.Id))]
    public long Id { get; set; }

    /// <summary>
    /// The only column here with a Bool cell display editor.
    /// </summary>
    [FriendlyName("Aktywny")]
    [AdminObjectTableColumn(
        CanOrder = true,
        InlineEditPropertyName = nameof(AdminBetaFormTemplateObjectTableInlineEditModel.Active),
        CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool,
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.Active))]
    public bool Active { get; set; }

    [FriendlyName("Nazwa")]
    [AdminObjectTableColumn(
        CanOrder = true,
        InlineEditPropertyName = nameof(AdminBetaFormTemplateObjectTableInlineEditModel.Name),
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.Name))]
    public string Name { get; set; }

    [FriendlyName("Format tytułu formularza")]
    [AdminObjectTableColumn(
        CanOrder = true,
        InlineEditPropertyName = nameof(AdminBetaFormTemplateObjectTableInlineEditModel.FormTitleFormat),
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.FormTitleFormat))]
    public string FormTitleFormat { get; set; }

    /// <summary>
    /// A string in the row, while the linked edit and filter properties are OdbiorcaFormularza
    /// arrays. Its name differs from both by the Emails suffix.
    /// </summary>
    [FriendlyName("Powiadomienie e-mail dla pracownika o nowym formularzu")]
    [AdminObjectTableColumn(
        InlineEditPropertyName = nameof(AdminBetaFormTemplateObjectTableInlineEditModel.RelatedEmployeesEmailNotification),
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.RelatedEmployeesEmailNotification))]
    public string RelatedEmployeesEmailNotificationEmails { get; set; }

    /// <summary>
    /// Edited as a single EmployeeAssignedToNewForm value but filtered through the plural array in
    /// the filter.
    /// </summary>
    [FriendlyName("Pracownik przypisany do obsługi zgłoszenia")]
    [AdminObjectTableColumn(
        InlineEditPropertyName = nameof(AdminBetaFormTemplateObjectTableInlineEditModel.RelatedDefaultAssignedEmployee),
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.RelatedDefaultAssignedEmployees))]
    public string RelatedDefaultAssignedEmployee { get; set; }

    /// <summary>
    /// A text column filtered through the status id array StatusesIds. It has no inline edit link,
    /// so these statuses are not changed from the table.
    /// </summary>
    [FriendlyName("Statusy obowiązujące w formularzu")]
    [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.StatusesIds))]
    public string ApplicableStatuses { get; set; }

    [FriendlyName("Status domyślny formularza")]
    [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.DefaultStatusesIds))]
    public string DefaultStatus { get; set; }

    [FriendlyName("Statusy zamykające formularz")]
    [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.ClosingStatusIds))]
    public string ClosingStatuses { get; set; }

    [FriendlyName("Statusy resetujące dni do odpowiedzi")]
    [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.ResponseDaysResetStatusIds))]
    public string ResponseDaysResetStatuses { get; set; }


    /// <summary>
    /// Nullable like its filter and edit counterparts, so a template may have no response-day
    /// count.
    /// </summary>
    [FriendlyName("Ilość dni do odpowiedzi na wypełniony formularz")]
    [AdminObjectTableColumn(
        CanOrder = true,
        InlineEditPropertyName = nameof(AdminBetaFormTemplateObjectTableInlineEditModel.ResponseDays),
        FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.ResponseDays))]
    public int? ResponseDays { get; set; }

    [FriendlyName("Adresy e-mail dla kopii wiadomości pracownika przypisanego do obsługi zgłoszeń")]
    [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFormTemplateTableFilter.AdditionalBccMailAddresses))]
    public string AdditionalBccMailAddresses { get; set; }
}
