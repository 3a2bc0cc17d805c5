/*
 * Holds the criteria for filtering the admin basket table. Each property is one filter input:
 * FriendlyName gives its label and WymuszonyTypEdytora picks its editor. Scalar criteria are
 * nullable, so any of them can be left without a value. AdminBetaBasketTableModel points its
 * columns at these properties by name through FilterPropertyName.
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
    public class AdminBetaBasketTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        
        public string Name { get; set; }

        /// <summary>
        /// The client is picked from a dictionary fetched from the given API path and is stored as
        /// its id. The basket table's ClientName column filters through this property.
        /// </summary>
        [FriendlyName("Klient")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        /// <summary>
        /// The modification date range is held as one string, not as a pair of dates.
        /// </summary>
        [FriendlyName("Data modyfikacji")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string ModificationDateRange { get; set; }

        [FriendlyName("Czy koszyk jest w procesie akceptacji")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? InAcceptance { get; set; }

        /// <summary>
        /// Item quantity is filtered as a decimal range, although the table's ItemsQuantity column
        /// is an int.
        /// </summary>
        [FriendlyName("Ilość pozycji")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel ItemsQuantity { get; set; }
        
        /// <summary>
        /// The dictionary's options come from the StatusKoszyka enum. The table's StatusHistory
        /// column names this property as its filter.
        /// </summary>
        [FriendlyName("Status koszyka")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [SlownikZEnuma(typeof(StatusKoszyka))]
        public StatusKoszyka? Status { get; set; }

        [FriendlyName("Adres")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string AddressPhrase { get; set; }
    }
}
