/*
 * Pairs the filter and the column layout of the catalog print template admin table in one file.
 * The filter mirrors each column with a nullable or string property, so unset criteria stay null.
 * The table model lists the same ten fields, every one orderable. Unlike most tables here, its
 * columns set no FilterPropertyName; the two classes simply share property names.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using Admin = EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.CatalogPrintTemplate
{
    [FriendlyName("Szablony wydruku katalogów")]
    public class AdminBetaCatalogPrintTemplateTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("Id")]
        [Admin.WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Nazwa")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        /// <summary>
        /// Active is bool? here, so null means no criterion on it, while true and false are real
        /// criteria.
        /// </summary>
        [FriendlyName("Aktywny")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Active { get; set; }

        /// <summary>
        /// Text1 to Text7 are seven parallel free-text fields, each paired with the same-named
        /// column below.
        /// </summary>
        [FriendlyName("Tekst 1")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text1 { get; set; }

        [FriendlyName("Tekst 2")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text2 { get; set; }

        [FriendlyName("Tekst 3")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text3 { get; set; }

        [FriendlyName("Tekst 4")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text4 { get; set; }

        [FriendlyName("Tekst 5")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text5 { get; set; }

        [FriendlyName("Tekst 6")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text6 { get; set; }

        [FriendlyName("Tekst 7")]
        [Admin.WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Text7 { get; set; }
    }

    /// <summary>
    /// Column layout for the same table; it derives from AdminBetaObjectTableModelWithActions.
    /// </summary>
    [FriendlyName("Szablony wydruku katalogów")]
    public class AdminBetaCatalogPrintTemplateTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id is long here, matching the long? Id of the filter above.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true)]
        public long Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Name { get; set; }

        /// <summary>
        /// Active alone sets CellDisplayEditorType to Bool; the other columns keep the default cell
        /// display.
        /// </summary>
        [FriendlyName("Aktywny")]
        [AdminObjectTableColumn(CanOrder = true, CellDisplayEditorType = Enums.AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool Active { get; set; }

        [FriendlyName("Tekst 1")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text1 { get; set; }

        [FriendlyName("Tekst 2")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text2 { get; set; }

        [FriendlyName("Tekst 3")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text3 { get; set; }

        [FriendlyName("Tekst 4")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text4 { get; set; }

        [FriendlyName("Tekst 5")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text5 { get; set; }

        [FriendlyName("Tekst 6")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text6 { get; set; }

        [FriendlyName("Tekst 7")]
        [AdminObjectTableColumn(CanOrder = true)]
        public string Text7 { get; set; }
    }
}
