/*
 * Describes one row of the individualization admin table. Each column names its filter property in
 * AdminBetaIndividualizationTableFilter with nameof, and no column has an inline edit link.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Individualization;

[FriendlyName("Indywidualizacje")]
public class AdminBetaIndividualizationTableModel : AdminBetaObjectTableModelWithActions
{
    /// <summary>
    /// An int key here, while the other admin table models in these files use long.
    /// </summary>
    [FriendlyName("ID")]
    [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaIndividualizationTableFilter.Id))]
    public int Id { get; set; }

    [FriendlyName("Nazwa")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaIndividualizationTableFilter.Name))]
    public string Name { get; set; }

    /// <summary>
    /// Held as text in the row and filtered through the IndividualizationType filter property.
    /// </summary>
    [FriendlyName("Rodzaj indywidualizacji")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaIndividualizationTableFilter.IndividualizationType))]
    public string IndividualizationType { get; set; }

    [FriendlyName("Aktywna")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaIndividualizationTableFilter.Active),
        CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
    public bool Active { get; set; }

    /// <summary>
    /// Not visible by default. The row holds the attribute's name, while filtering goes through
    /// AttributeId.
    /// </summary>
    [FriendlyName("Atrybut")]
    [AdminObjectTableColumn(
        IsVisibleByDefault = false,
        FilterPropertyName = nameof(AdminBetaIndividualizationTableFilter.AttributeId))]
    public string AttributeName { get; set; }
}
