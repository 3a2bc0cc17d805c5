/*
 * Defines one row of the courier table with two orderable columns, Id and Name. Their
 * FilterPropertyName values match the properties of AdminBetaCourierTableFilter.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Courier
{
    [FriendlyName("Kurierzy")]
    public class AdminBetaCourierTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Id))]
        public long Id { get; set; }
        
        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(Name))]
        public string? Name { get; set; }

    }
}
