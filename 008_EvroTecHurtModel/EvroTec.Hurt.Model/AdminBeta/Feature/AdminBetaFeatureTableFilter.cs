/*
 * Pairs a filter and a row model for the feature admin table. AdminBetaFeatureTableFilter holds
 * the filter inputs, each with a forced editor type. For the attribute and parent-feature inputs,
 * an attribute also names the API path that loads their picker dictionary.
 * AdminBetaFeatureTableModel holds one row, and its columns refer to filter properties through
 * nameof, so the two classes must change together. Properties without AdminObjectTableColumn, such
 * as the raw ids and the typed tag positions, sit in the row beside the displayed columns.
 */
using System.Collections.Generic;
using ServiceStack;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Feature
{
    [FriendlyName("Cechy")]
    public class AdminBetaFeatureTableFilter : AdminBetaObjectTableFilter
    {
        /// <summary>
        /// Nullable like the row's Id, so an unset filter is distinct from the value 0.
        /// </summary>
        [FriendlyName("ID")]
        [WymuszonyTypEdytora(TypEdytora.Liczba)]
        public long? Id { get; set; }

        [FriendlyName("Widoczna")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Visible { get; set; }

        [FriendlyName("Nazwa")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Name { get; set; }

        [FriendlyName("Opis")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Description { get; set; }

        /// <summary>
        /// A single nullable id, whereas the row carries the attribute twice: as AttributeName for
        /// display and as AttributeId.
        /// </summary>
        [FriendlyName("Atrybut")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/attribute/dictionary")]
        public int? AttributeId { get; set; }

        /// <summary>
        /// Picks one parent feature, while a row can hold several in ParentFeatureIds and
        /// GroupedParentFeatureNames.
        /// </summary>
        [FriendlyName("Cecha nadrzędna")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        [PobieranieSlownikaApi("/api3/feature/dictionary")]
        public long? ParentFeatureId { get; set; }
    }

    [FriendlyName("Cechy")]
    public class AdminBetaFeatureTableModel : AdminBetaObjectTableModelWithActions
    {
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaFeatureTableFilter.Id))]
        public long? Id { get; set; }

        [FriendlyName("Atrybut")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFeatureTableFilter.AttributeId))]
        public string AttributeName { get; set; }
        /// <summary>
        /// Not a column, since it has no AdminObjectTableColumn attribute; it travels next to the
        /// displayed AttributeName.
        /// </summary>
        public int AttributeId { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = nameof(AdminBetaFeatureTableFilter.Name))]
        public string Name { get; set; }

        /// <summary>
        /// Hidden by default and orderable, but it has no FilterPropertyName and so no linked
        /// filter input. SearchBoost below is set up the same way.
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true)]
        public int FeatureOrder { get; set; }

        [FriendlyName("Widoczna")]
        [AdminObjectTableColumn(FilterPropertyName = nameof(AdminBetaFeatureTableFilter.Visible), CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool? Visible { get; set; }

        [FriendlyName("Opis")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = nameof(AdminBetaFeatureTableFilter.Description))]
        public string Description { get; set; }

        [FriendlyName("Podbicie wyszukiwania")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true)]
        public long SearchBoost { get; set; }

        /// <summary>
        /// Shown as a DictionarySubtable, where each string key maps to a list of strings.
        /// </summary>
        [FriendlyName("Cechy nadrzędne")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable, FilterPropertyName = nameof(AdminBetaFeatureTableFilter.ParentFeatureId))]
        public Dictionary<string, List<string>> GroupedParentFeatureNames { get; set; }
        /// <summary>
        /// A plain id array with no column attribute, kept next to the displayed
        /// GroupedParentFeatureNames.
        /// </summary>
        public long[] ParentFeatureIds { get; set; }

        [FriendlyName("Metka dla zalogowanych")]
        [AdminObjectTableColumn(
            IsVisibleByDefault = false,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.RawHtml
        )]
        public string TagDescriptionForLoggedUsers { get; set; }

        [FriendlyName("Metka dla niezalogowanych")]
        [AdminObjectTableColumn(
            IsVisibleByDefault = false,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.RawHtml
        )]
        public string TagDescriptionForUnloggedUsers { get; set; }

        /// <summary>
        /// The displayed form of the tag positions, a key-to-list dictionary. The nine typed
        /// properties after it carry no column attribute and hold each position under its own Metka
        /// type.
        /// </summary>
        [FriendlyName("Pozycje metki")]
        [AdminObjectTableColumn(
            IsVisibleByDefault = false,
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable
        )]
        public Dictionary<string, List<string>> TagPositions { get; set; }
        public MetkaPozycjaKoszykAutomatyczne TagPositionCartAutomaticallyAddedItems { get; set; }
        public MetkaPozycjaKoszykProdukty TagPositionCartUserAddedItems { get; set; }
        public MetkaPozycjaKoszykGratisy TagPositionCartFreeItems { get; set; }
        public MetkaPozycjaKoszykGratisyPopUp TagPositionCartSelectFreeItemsToAddModal { get; set; }
        public MetkaPozycjaSzczegoly TagPositionProductCard { get; set; }
        public MetkaPozycjaLista TagPositionProductListView { get; set; }
        public MetkaPozycjaKafle TagPositionProductListTilesView { get; set; }
        public MetkaPozycjaRodziny TagPositionProductFamily { get; set; }
        public MetkaPozycjaSzczegolyWarianty TagPositionProductVariants { get; set; }
    }
}
