/*
 * Describes one row of the admin basket table. Each attributed property is a column that sets its
 * label, whether it can be ordered, and which AdminBetaBasketTableFilter property filters it.
 * Several columns show text but filter by an id or an enum, so a column's value and its filter
 * value can differ in type.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.Basket
{
    [FriendlyName("Koszyki")]
    public class AdminBetaBasketTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// The client's name is shown, but filtering goes through the filter's ClientId, an id
        /// chosen from the client dictionary.
        /// </summary>
        [FriendlyName("Nazwa klienta")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ClientId")]
        public string ClientName { get; set; }

        /// <summary>
        /// ClientSymbol and ClientEmail can be ordered but name no filter property.
        /// </summary>
        [FriendlyName("Symbol klienta")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string ClientSymbol { get; set; }

        [FriendlyName("E-mail klienta")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string ClientEmail { get; set; }

        [FriendlyName("Data modyfikacji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ModificationDateRange")]
        public string ModificationDate { get; set; }

        /// <summary>
        /// The address is filtered by the filter's AddressPhrase text and, without CanOrder, is not
        /// marked as orderable.
        /// </summary>
        [FriendlyName("Adres")]
        [AdminObjectTableColumn(FilterPropertyName = "AddressPhrase")]
        public string Address { get; set; }

        [FriendlyName("Czy koszyk jest w procesie akceptacji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "InAcceptance",  CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool InAcceptance { get; set; }

        [FriendlyName("Ilość pozycji")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ItemsQuantity")]
        public int ItemsQuantity { get; set; }

        /// <summary>
        /// The status column holds a string named StatusHistory, while its filter is the nullable
        /// StatusKoszyka enum property Status.
        /// </summary>
        [FriendlyName("Status")]
        [AdminObjectTableColumn(FilterPropertyName = "Status")]
        public string StatusHistory { get; set; }

        /// <summary>
        /// Unlike every property above, ClientId and AddressId carry no FriendlyName or column
        /// attribute.
        /// </summary>
        public long? ClientId { get; set; }

        public long? AddressId { get; set; }
    }
}
