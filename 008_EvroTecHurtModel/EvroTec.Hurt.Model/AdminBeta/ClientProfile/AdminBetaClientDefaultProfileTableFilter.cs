/*
 * Defines the filter and the column layout of the admin table for default client profile entries.
 * The table model keeps raw fields without column attributes, an Id and the TypUstawieniaKlienta
 * Type, beside the columns it shows. Each shown column names its filter property by string.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.ClientProfile
{
    [FriendlyName("Domyślne profile klientów")]
    public class AdminBetaClientDefaultProfileTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Dane dodatkowe")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Additional { get; set; }

        /// <summary>
        /// An array, so several TypUstawieniaKlienta members can be chosen at once; null leaves the
        /// type criterion unset.
        /// </summary>
        [FriendlyName("Typ ustawienia")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [Admin.SlownikZEnuma(typeof(TypUstawieniaKlienta))]
        public TypUstawieniaKlienta[] Types { get; set; }

        [FriendlyName("Wartość")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string ValueJSON { get; set; }

        /// <summary>
        /// Carries only a label and no WymuszonyTypEdytora, unlike the other fields of this filter.
        /// </summary>
        [FriendlyName("Dla zalogowanych")]

        public bool? ForLoggedIn { get; set; }
    }

    [FriendlyName("Domyślne profile klientów")]
    public class AdminBetaClientDefaultProfileTableModel : AdminBetaObjectTableModelWithActions
    {
        public string Id { get; set; }

        public Enums.TypUstawieniaKlienta Type { get; set; }

        [FriendlyName("Dane dodatkowe")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Additional")]
        public string Additional { get; set; }

        /// <summary>
        /// The column shows a string TypeFriendlyName but filters through the Types enum array, so
        /// the displayed text and the filter value differ in type.
        /// </summary>
        [FriendlyName("Typ ustawienia")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Types")]
        public string TypeFriendlyName { get; set; }

        [FriendlyName("Wartość")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ValueJSON")]
        public string ValueJSON { get; set; }

        [FriendlyName("Dla zalogowanych")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "ForLoggedIn", CellDisplayEditorType = Enums.AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ForLoggedIn { get; set; }
    }
}
