/*
 * Carries one product's data: identifiers, names, five pairs of long and short descriptions, VAT
 * and deposit amounts, visibility, packaging dimensions at unit, bulk and pallet level, numbered
 * generic text and number fields, and lists of files, feature connections and units. It holds no
 * logic, and every member is an auto-property, so a nullable type is the only sign that a value
 * may be absent. Non-nullable members such as ImageId, CreationDate and Update take their type
 * defaults (0 and DateTime.MinValue) when they are not set, and the three lists stay null until
 * they are assigned.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs
{
    public class ProductDto
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Ean { get; set; }
        public bool Visible { get; set; }
        public decimal? MinimalState { get; set; }
        public string Symbol { get; set; }
        public decimal? Vat { get; set; }
        public string PKWiU { get; set; }
        public string Description { get; set; }
        public string ShortDescription { get; set; }
        public string Description2 { get; set; }
        public string ShortDescription2 { get; set; }
        public string Description3 { get; set; }
        public string ShortDescription3 { get; set; }
        public string Description4 { get; set; }
        public string ShortDescription4 { get; set; }
        public string Description5 { get; set; }
        public string ShortDescription5 { get; set; }
        /// <summary>
        /// Plain int, so an unset ImageId reads as 0 rather than null, unlike the nullable ids
        /// elsewhere in this class.
        /// </summary>
        public int ImageId { get; set; }
        public string TextField1 { get; set; }
        public string TextField2 { get; set; }
        public string TextField3 { get; set; }
        public string TextField4 { get; set; }
        public string TextField5 { get; set; }
        public decimal? KaucjaCenaPLN { get; set; }
        public decimal? NumberField1 { get; set; }
        public decimal? NumberField2 { get; set; }
        public decimal? NumberField3 { get; set; }
        public decimal? NumberField4 { get; set; }
        public decimal? NumberField5 { get; set; }
        public string Family { get; set; }
        public bool Parent { get; set; }
        public string WWW { get; set; }
        public decimal? Weight { get; set; }
        public int? NumberColumn1 { get; set; }
        public int? NumberColumn2 { get; set; }
        public int? NumberColumn3 { get; set; }
        public int? NumberColumn4 { get; set; }
        public int? NumberColumn5 { get; set; }
        public string TextColumn1 { get; set; }
        public string TextColumn2 { get; set; }
        public string TextColumn3 { get; set; }
        public string TextColumn4 { get; set; }
        public string TextColumn5 { get; set; }
        public decimal? MinimalAmount { get; set; }
        public long? RepresentativeId { get; set; }
        public string PopupText { get; set; }
        public string PopupMessage { get; set; }
        public string Delivery { get; set; }
        public bool OzRequired { get; set; }
        public TypProduktu Type { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a product built without setting it reports DateTime.MinValue.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public int? HiddenStatus { get; set; }
        public string CustomizationParameters { get; set; }
        /// <summary>
        /// Plain bool next to the nullable Vat, so it reads false even when Vat is null.
        /// </summary>
        public bool VatReverseCharge { get; set; }
        public decimal? Volume { get; set; }
        public long? ManagerId { get; set; }
        /// <summary>
        /// Nullable enum, so a product can carry no AccesLevel at all, which is distinct from every
        /// member of the enum.
        /// </summary>
        public AccesLevel? Visibility { get; set; }
        public bool NonDiscountable { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyWords { get; set; }
        public decimal? PackagePalletQuantityPerLayer { get; set; }
        public decimal? PackagePalletQuantityPerPackaging { get; set; }
        public decimal? PackageUnitDepth { get; set; }
        public decimal? PackageUnitWidth { get; set; }
        public decimal? PackageUnitHeight { get; set; }
        public decimal? PackageBulkDepth { get; set; }
        public decimal? PackageBulkWidth { get; set; }
        public decimal? PackageBulkHeight { get; set; }
        public decimal? PriceInPoints { get; set; }
        public decimal? PackageUnitVolume { get; set; }
        public decimal? PackageUnitWeight { get; set; }
        public decimal? PackageBulkVolume { get; set; }
        public decimal? PackageBulkWeight { get; set; }
        public decimal? PackagePalletDepth { get; set; }
        public decimal? PackagePalletWidth { get; set; }
        public decimal? PackagePalletHeight { get; set; }
        public decimal? PackagePalletVolume { get; set; }
        public decimal? PackagePalletWeight { get; set; }
        public decimal? PackageBulkQuantityPerPackaging { get; set; }
        public string RequiredLicense { get; set; }
        public bool Abstract { get; set; }
        public string DataForVirtualProducts { get; set; }
        public bool BatchSelection { get; set; }
        public DostawaCykliczna? CyclicalDelivery { get; set; }
        public DateTime Update { get; set; }
        /// <summary>
        /// Sits alongside ImageId, and nothing in this class keeps the two in step, so code that
        /// sets one must set the other itself.
        /// </summary>
        public FileDto Image { get; set; }
        /// <summary>
        /// None of the three lists is initialised here, so readers must handle null as well as
        /// empty.
        /// </summary>
        public List<ProductFileDto> ProductFiles { get; set; }
        public List<ProductFeatureConnectionDto> ProductProductFeaturesDto { get; set; }
        public List<ProductUnitDto> ProductUnits { get; set; }
    }
}
