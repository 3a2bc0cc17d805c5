/*
 * Describes one row of the admin attributes table and extends
 * AdminBetaObjectTableModelWithActions. Properties with AdminObjectTableColumn become columns, and
 * most of them set IsVisibleByDefault to false. FilterPropertyName strings tie these columns to
 * same-named properties of AdminBetaAttributeTableFilter. Boolean flags use the Bool cell editor,
 * the two logged and unlogged tag texts use RawHtml, and TagPositions uses a dictionary subtable.
 * Properties without the column attribute, such as the raw ProductFilterType and the TagPosition
 * values, are carried on the row but not marked as columns.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Model.AdminBeta.Attribute
{

    [FriendlyName("Atrybuty")]
    public class AdminBetaAttributeTableModel : AdminBetaObjectTableModelWithActions
    {
        /// <summary>
        /// Id is int? here, unlike the int Id of the other row models, so a row can carry no Id.
        /// </summary>
        [FriendlyName("ID")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Id")]
        public int? Id { get; set; }

        [FriendlyName("Nazwa")]
        [AdminObjectTableColumn(CanOrder = true, FilterPropertyName = "Name")]
        public string Name { get; set; }

        [FriendlyName("Symbol")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true, FilterPropertyName = "Symbol")]
        public string Symbol { get; set; }

        /// <summary>
        /// AttributeOrder can be ordered but declares no FilterPropertyName, and the filter class
        /// has no matching field.
        /// </summary>
        [FriendlyName("Kolejność")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CanOrder = true)]
        public int AttributeOrder { get; set; }

        /// <summary>
        /// The column holds a display-name string but filters by ProductFilterType. In the filter,
        /// that property is a nullable TypyFitrowListyProduktow chosen from a dictionary. On the
        /// row, the enum value itself sits in the unattributed property below.
        /// </summary>
        [FriendlyName("Filtr listy produktów")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ProductFilterType")]
        public string ProductFilterTypeFriendlyName { get; set; }
        /// <summary>
        /// This raw enum value sits alongside the display string above and carries no column
        /// attribute.
        /// </summary>
        public TypyFitrowListyProduktow ProductFilterType { get; set; }

        [FriendlyName("Importuj cechy atrybutu z systemu ERP")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ImportFeaturesFromErp", 
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ImportFeaturesFromErp { get; set; }

        [FriendlyName("Opis dla każdej metki tego atrybutu")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "TagDescription")]
        public string TagDescription { get; set; }

        [FriendlyName("Pokazuj filtr podczas wyszukiwania według frazy")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ShowInAppliedFiltersDuringPhraseSearch",
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ShowInAppliedFiltersDuringPhraseSearch { get; set; }

        [FriendlyName("Pokazuj nazwę atrybutu jako nazwę filtra na liście produktów")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "UseNameAsProductFilterName",
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool UseNameAsProductFilterName { get; set; }

        [FriendlyName("Ukryj filtr, gdy posiada tylko jedną opcję do wybrania")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "HideIfHasSingleFeature",
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool HideIfHasSingleFeature { get; set; }

        [FriendlyName("Pokazuj na liście produktów")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ShowOnProductList",
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ShowOnProductList { get; set; }

        [FriendlyName("Pokazuj w plikach integracyjnych")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ShowInIntegrationFiles",
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ShowInIntegrationFiles { get; set; }

        [FriendlyName("Pokazuj atrybut dla niezalogowanych")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, FilterPropertyName = "ShowForUnloggedUsers",
            CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.Bool)]
        public bool ShowForUnloggedUsers { get; set; }

        /// <summary>
        /// The RawHtml cell editor is chosen for this string. Neither this tag text nor the next
        /// one declares a FilterPropertyName.
        /// </summary>
        [FriendlyName("Metka dla zalogowanych")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.RawHtml)]
        public string TagDescriptionForLoggedUsers { get; set; }

        [FriendlyName("Metka dla niezalogowanych")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.RawHtml)]
        public string TagDescriptionForUnloggedUsers { get; set; }

        /// <summary>
        /// Each key maps to a list of strings. The DictionarySubtable editor is chosen for this
        /// property, and it has no filter link.
        /// </summary>
        [FriendlyName("Pozycje metki")]
        [AdminObjectTableColumn(IsVisibleByDefault = false, CellDisplayEditorType = AdminBetaObjectTableCellDisplayEditor.DictionarySubtable)]
        public Dictionary<string, List<string>> TagPositions { get; set; }
        /// <summary>
        /// This and the following TagPosition properties each have their own type and carry no
        /// column attribute, so none of them is marked as a column.
        /// </summary>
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
