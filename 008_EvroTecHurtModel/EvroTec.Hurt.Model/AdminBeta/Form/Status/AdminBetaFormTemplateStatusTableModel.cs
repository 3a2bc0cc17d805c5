/*
 * Describes one row of the admin form-status table. Each column attribute names its filter
 * property with nameof, so removing or renaming that filter member breaks the build instead of
 * leaving a stale name.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Form.Status;

[FriendlyName("Statusy formularzy")]
public class AdminBetaFormTemplateStatusTableModel : AdminBetaObjectTableModelWithActions
{
    [FriendlyName("ID")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaFormTemplateStatusTableFilter.Id))]
    public long Id { get; set; }

    [FriendlyName("Nazwa")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaFormTemplateStatusTableFilter.Name))]
    public string Name { get; set; }

    /// <summary>
    /// The only column here with the Bool cell display editor. Like the other two columns, it can
    /// be ordered.
    /// </summary>
    [FriendlyName("Wysyła e-mail do autora wypełnionego formularza")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaFormTemplateStatusTableFilter.SendsEmailOnStatusChange),
        CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
    public bool SendsEmailOnStatusChange { get; set; }
}
