/*
 * Empty base for table row models, and a subclass adding a RowActions column that is titled
 * "Akcja", marked required, shown with the RowActions editor and skipped by AutoMapper.
 */
using AutoMapper;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    /// <summary> Modelka bazowa dla tabel obiektów. </summary>
    public class AdminBetaObjectTableModel
    {
    }

    public class AdminBetaObjectTableModelWithActions : AdminBetaObjectTableModel
    {
        [FriendlyName("Akcja")]
        [AdminObjectTableColumn(IsRequired = true, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.RowActions)]
        [IgnoreMap]
        public string RowActions { get; set; }
    }
}
