/*
 * Describes one waybill row. Only CourierName and LetterNummber are declared as columns; both are
 * sortable and linked by FilterPropertyName to the filter's CourierId and LetterNummber.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Waybill
{
    [FriendlyName("Listy przewozowe")]
    public class AdminBetaWaybillTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// DocumentId is non-nullable here but a long? in the filter.
        /// </summary>
        public long DocumentId { get; set; }

        /// <summary>
        /// Courier ID kept next to CourierName, whose column filters by CourierId.
        /// </summary>
        public long? CourierId { get; set; }

        /// <summary>
        /// Kurier
        /// </summary>
        [FriendlyName("Kurier")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "CourierId")]
        public string CourierName { get; set; }

        /// <summary>
        /// Numer listu
        /// </summary>
        [FriendlyName("Numer listu")]
        [AtrybutyKlas.AdminBeta.AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "LetterNummber")]
        public string LetterNummber { get; set; }
        /// <summary>
        /// FromERP carries no column attribute.
        /// </summary>
        public bool FromERP { get; set; }

        /// <summary>
        /// Link carries no column attribute.
        /// </summary>
        public string Link { get; set; }
    }
}
