/*
 * Defines the filter and row types for an admin table of point entries. Every column names a
 * filter property through nameof, so the link follows a renamed filter property at compile time.
 * ClientId on the row has no column attribute. The filter's ClientId is reached through the
 * ClientName column instead.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Model.AdminBeta.Point
{
    [FriendlyName("Wpisy punktowe")]
    public class AdminBetaPointEntryTableFilter : AdminBetaObjectTableFilter
    {
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public int? Id { get; set; }

        [FriendlyName("Ręcznie dodany")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleBool)]
        public bool? IsManualAdded { get; set; }

        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string Description { get; set; }

        /// <summary>
        /// ClientId uses a dictionary editor together with the API path passed to
        /// PobieranieSlownikaApi. It is a nullable long, which matches the row's long ClientId
        /// rather than the ClientName string column that points to it.
        /// </summary>
        [FriendlyName("Klient")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/client/dictionary")]
        public long? ClientId { get; set; }

        /// <summary>
        /// PointsCount is a single nullable decimal even though its editor is DecimalValueRange.
        /// </summary>
        [FriendlyName("Ilość punktów")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.DecimalValueRange)]
        public decimal? PointsCount { get; set; }

        /// <summary>
        /// Date is a string in the filter, with a DateRange editor, while the row's Date is a
        /// DateTime. The format of the string is not fixed by this class.
        /// </summary>
        [FriendlyName("Data")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.DateRange)]
        public string Date { get; set; }

        [FriendlyName("Autor")]
        [WymuszonyTypEdytora(EvroTec.Hurt.Model.Enums.TypEdytora.PoleTekstowe)]
        public string Author { get; set; }
    }

    [FriendlyName("Wpisy punktowe")]
    public class AdminBetaPointEntryTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.Id))]
        public int Id { get; set; }

        [FriendlyName("Ręcznie dodany")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.IsManualAdded), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool IsManualAdded { get; set; }
        
        [FriendlyName("Opis")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.Description))]
        public string Description { get; set; }
        /// <summary>
        /// ClientId keeps the client's key on the row but has no attributes, so it is not declared
        /// as a column itself.
        /// </summary>
        public long ClientId { get; set; }

        /// <summary>
        /// ClientName is the only column here that sets CanOrder to false, yet it still links to
        /// the ClientId filter.
        /// </summary>
        [FriendlyName("Klient")]
        [AdminObjectTableColumn(CanOrder = false, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.ClientId))]
        public string ClientName { get; set; }

        [FriendlyName("Ilość punktów")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.PointsCount))]
        public decimal PointsCount { get; set; }

        [FriendlyName("Data")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.Date))]
        public DateTime Date { get; set; }

        [FriendlyName("Autor")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaPointEntryTableFilter.Author))]
        public string Author { get; set; }
    }
}
