/*
 * Describes the filter panel of the employee sales-target admin table. Each public property is one
 * filter input, and its attributes set the editor type. For the id-list inputs, an attribute also
 * names the API path that fills the picker's dictionary. AdminBetaEmployeeSalesTargetTableModel
 * links its columns back to these properties by name through FilterPropertyName.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using EvroTec.Hurt.Model.Web.AdminBeta.RangeModel;

namespace EvroTec.Hurt.Model.AdminBeta.EmployeeSalesTarget
{
    [FriendlyName("Targety sprzedażowe dla pracowników")]
    public class AdminBetaEmployeeSalesTargetTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Multi-select input that holds an array of employee ids, while the matching table column
        /// holds strings.
        /// </summary>
        [FriendlyName("Pracownicy")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/employeeDictionary")]
        public long[] EmployeeIds { get; set; }

        [FriendlyName("Data od")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string DateFrom { get; set; }

        [FriendlyName("Data do")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string DateTo { get; set; }

        /// <summary>
        /// Nullable, so the input has three states: true, false or null.
        /// </summary>
        [FriendlyName("Aktywny")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Active { get; set; }

        [FriendlyName("Oczekiwana ilość w jednostce podstawowej")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel ExpectedQuantity { get; set; }

        [FriendlyName("Oczekiwana wartość netto po rabacie")]
        [WymuszonyTypEdytora(TypEdytora.DecimalValueRange)]
        public AdminBetaDecimalRangeModel ExpectedNetValueAfterDiscount { get; set; }

        /// <summary>
        /// No column of AdminBetaEmployeeSalesTargetTableModel names ProductIds or
        /// ProductFeatureIds as its FilterPropertyName.
        /// </summary>
        [FriendlyName("Produkty")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/product/findProductSlownik?field=name,sign,ean,photo")]
        public long[] ProductIds { get; set; }

        [FriendlyName("Cechy produktów")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/feature/dictionary")]
        public long[] ProductFeatureIds { get; set; }
    }
}
