/*
 * Describes a product feature: its name, visibility, order, descriptions, parent feature ids, CSS
 * class and search boost. It also says where its tag is placed on product details, lists,
 * families, variants, tiles and basket items. A negative Id marks the feature as manually added.
 * ToString renders the attribute, name and id on one line.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Feature
{
    public class FeatureDto
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public int? FileId { get; set; }

        public int Order { get; set; }

        public int AttributeId { get; set; }

        public string Description { get; set; }

        public string ProductDescription { get; set; }

        /// <summary>
        /// Ids of parent features, held as a plain array.
        /// </summary>
        public long[] ParentFeatures { get; set; }

        public string CssClass { get; set; }

        public long SearchBoost { get; set; }

        public string TagDescription { get; set; }

        public string TagCatalog { get; set; }

        // metki cennikowe
        public MetkaPozycjaSzczegoly TagPositionProductDetails { get; set; }

        public MetkaPozycjaLista TagPositionProductList { get; set; }

        public MetkaPozycjaRodziny TagPositionFamilyProducts { get; set; }

        public MetkaPozycjaSzczegolyWarianty TagPositionVariantDetails { get; set; }

        // metki na koszyku

        public MetkaPozycjaKoszykProdukty TagPositionBasketItem { get; set; }

        public MetkaPozycjaKoszykAutomatyczne TagPositionAutomaticBasketItem { get; set; }

        public MetkaPozycjaKoszykGratisy TagPositionFreeBasketItem { get; set; }

        public MetkaPozycjaKoszykGratisyPopUp TagPositionFreeBasketItemPopUp { get; set; }

        public MetkaPozycjaKafle TagPositionTiles { get; set; }

        /// <summary>
        /// Any negative Id counts as manually added, while zero and positive ids do not. For
        /// example, Id -5 returns true and Id 12 returns false.
        /// </summary>
        public bool IsManuallyAdded()
        {
            return Id < 0;
        }

        public override string ToString()
        {
            // Example: AttributeId 3, Name "Red" and Id 42 give "3: Red [42]".
            return $"{AttributeId}: {Name} [{Id}]";
        }
    }
}
