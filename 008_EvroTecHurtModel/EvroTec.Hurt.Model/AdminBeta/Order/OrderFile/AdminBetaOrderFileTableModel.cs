/*
 * Describes one attachment row of an order: the file id, the basket field symbol it belongs to,
 * and the file itself. Each filter link uses nameof against this class, so the names must also
 * match AdminBetaOrderFileTableFilter.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Order.OrderFile
{
    [FriendlyName("Załączniki zamówienia")]
    public class AdminBetaOrderFileTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Declared as a column with no options, so it has no sorting and no filter link of its
        /// own.
        /// </summary>
        [FriendlyName("Id")]
        [AdminObjectTableColumn]
        public int FileId { get; set; }

        [FriendlyName("Symbol pola koszyka")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(BasketFieldSymbol))]
        public string BasketFieldSymbol { get; set; }

        /// <summary>
        /// The file column is filtered by FileId, so searching by id narrows the rows through this
        /// column rather than the Id column.
        /// </summary>
        [FriendlyName("Plik")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(FileId))]
        public FileDto File { get; set; }
    }
}
