/*
 * Describes one row of the gallery admin table. All three columns can be ordered and are filtered
 * through AdminBetaGalleryTableFilter, and Name and Description can also be edited in place
 * through the gallery inline edit model.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Gallery;

[FriendlyName("Galeria")]
public class AdminBetaGalleryTableModel : AdminBetaObjectTableModelWithActions
{
    /// <summary>
    /// The only column here without an inline edit link.
    /// </summary>
    [FriendlyName("ID")]
    [AdminObjectTableColumn(
        CanOrder = true,
        FilterPropertyName = nameof(AdminBetaGalleryTableFilter.Id))]
    public long Id { get; set; }

    [FriendlyName("Nazwa")]
    [AdminObjectTableColumn(
        CanOrder = true,
        InlineEditPropertyName = nameof(AdminBetaGalleryObjectTableInlineEditModel.Name),
        FilterPropertyName = nameof(AdminBetaGalleryTableFilter.Name))]
    public string Name { get; set; }

    [FriendlyName("Opis")]
    [AdminObjectTableColumn(
        CanOrder = true,
        InlineEditPropertyName = nameof(AdminBetaGalleryObjectTableInlineEditModel.Description),
        FilterPropertyName = nameof(AdminBetaGalleryTableFilter.Description))]
    public string Description { get; set; }
}
