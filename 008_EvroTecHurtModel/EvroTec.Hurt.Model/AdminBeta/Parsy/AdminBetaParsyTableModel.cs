/*
 * Describes an admin table for mapping ERP fields onto B2B fields: the first class holds the
 * filter inputs and the second the shape of each row. Each row column names its matching filter
 * property through nameof, so renaming a filter property breaks the build instead of silently
 * unlinking the column.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Parsy
{
    [FriendlyName("Mapowanie pól ERP na B2B")]
    public class AdminBetaParsyTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Nullable, unlike the row's Id, so a filter can leave it without a value.
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// Filters by a set of enum values, while the matching column holds the object type as a
        /// display string.
        /// </summary>
        [FriendlyName("Obiekt")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(ParsyType))]
        public ParsyType[] ParsyTypes { get; set; }

        [FriendlyName("Pole B2B")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string Field { get; set; }

        /// <summary>
        /// A single text value is paired with a column that holds an array of ERP field names.
        /// </summary>
        [FriendlyName("Pola ERP")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string ErpFieldNames { get; set; }

        [FriendlyName("Domyślna wartość pola")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string DefaultFieldValue { get; set; }
    }

    [FriendlyName("Mapowanie pól ERP na B2B")]
    public class AdminBetaParsyTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaParsyTableFilter.Id))]
        public int Id { get; set; }

        [FriendlyName("Obiekt")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaParsyTableFilter.ParsyTypes))]
        public string ObjectTypeName { get; set; }

        [FriendlyName("Pole B2B")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaParsyTableFilter.Field))]
        public string Field { get; set; }

        /// <summary>
        /// Hidden by default, with the array shown through the ArraySubtable cell editor.
        /// </summary>
        [FriendlyName("Pola ERP")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaParsyTableFilter.ErpFieldNames), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.ArraySubtable)]
        public string[] ErpFieldNames { get; set; }

        /// <summary>
        /// Like ErpFieldNames, this column sets no CanOrder, unlike the first three columns.
        /// </summary>
        [FriendlyName("Domyślna wartość pola")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaParsyTableFilter.DefaultFieldValue))]
        public string DefaultFieldValue { get; set; }
    }
}
