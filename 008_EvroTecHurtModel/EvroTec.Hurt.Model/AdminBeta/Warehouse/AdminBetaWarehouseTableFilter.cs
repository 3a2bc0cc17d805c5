/*
 * Holds the optional criteria for filtering the warehouses table by ID, name, symbol and the ERP
 * import flag. Each is nullable or a string, so it can be left unset.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Warehouse
{
    /// <summary>
    /// ImportFromErp is a bool? here, so the filter can hold true, false or no value, while the
    /// table row's field is a plain bool.
    /// </summary>
    [FriendlyName("Magazyny")]
    public class AdminBetaWarehouseTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// ID
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        /// <summary>
        /// Nazwa
        /// </summary>
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Symbol
        /// </summary>
        [FriendlyName("Symbol")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Symbol { get; set; }

        /// <summary>
        /// Import z ERP
        /// </summary>
        [FriendlyName("Importować z ERP")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? ImportFromErp { get; set; }
    }
}
