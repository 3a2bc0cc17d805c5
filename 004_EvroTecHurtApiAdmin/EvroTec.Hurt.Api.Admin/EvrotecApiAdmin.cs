/*
 * Exposes the admin side of the API client as one object: it extends the customer client and adds
 * one read-only property per admin service. Each getter calls the inherited GetService with a
 * concrete service class and hands it back through that service's admin interface, so callers
 * reach every admin operation from this single entry point. Building the services is left entirely
 * to GetService in the base class; the services below each take an IEvrotecApiExecutor and send
 * all their calls through it.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Admin.Services;
using EvroTec.Hurt.Api.Customer;
using EvroTec.Hurt.Api.SdkModel.Configuration;

namespace EvroTec.Hurt.Api.Admin
{
    public class EvrotecApiAdmin : EvrotecApiCustomer, IEvrotecApiAdmin
    {
        /// <summary>
        /// The configuration goes straight to the customer base; this class keeps no state of its
        /// own, so everything the services need must come from there.
        /// </summary>
        public EvrotecApiAdmin(IEvrotecApiConfig configuration) : base(configuration) { }

        /// <summary>
        /// Every read of a property calls GetService again, so whether repeated reads give the same
        /// instance is decided in the base class; the generic argument names the concrete class
        /// behind the property's interface type.
        /// </summary>
        public IWaybillApiAdmin Waybill => GetService<WaybillApiAdmin>();
        public IOrderApiAdmin Order => GetService<OrderApiAdmin>();
        public IProductFileApiAdmin ProductFile => GetService<ProductFileApiAdmin>();
        public IFileApiAdmin File => GetService<FileApiAdmin>();
        public IAddressApiAdmin Address => GetService<AddressApiAdmin>();
        public IClientAddressApiAdmin ClientAddress => GetService<ClientAddressApiAdmin>();
        public IBlockedAddressApiAdmin BlockedAddress => GetService<BlockedAddressApiAdmin>();
        public ISyncApiAdmin Sync => GetService<SyncApiAdmin>();
        public IPriceLevelApiAdmin PriceLevel => GetService<PriceLevelApiAdmin>();
        public IDocumentFileApiAdmin DocumentFile => GetService<DocumentFileApiAdmin>();
        public IClientApiAdmin Client => GetService<ClientApiAdmin>();
        public IUnitApiAdmin Unit => GetService<UnitApiAdmin>();
        public IProductUnitApiAdmin ProductUnit => GetService<ProductUnitApiAdmin>();
        public INewsletterCampaignApiAdmin NewsletterCampaign => GetService<NewsletterCampaignApiAdmin>();
        public IProductCategoryApiAdmin ProductCategory => GetService<ProductCategoryApiAdmin>();
        public IProductCategoryConnectorApiAdmin ProductCategoryConnector => GetService<ProductCategoryConnectorApiAdmin>();
        public IClientRegistrationApiAdmin ClientRegistration => GetService<ClientRegistrationApiAdmin>();
        public IProductVisibilityApiAdmin ProductVisibility => GetService<ProductVisibilityApiAdmin>();
        public IAttributeApiAdmin Attribute => GetService<AttributeApiAdmin>();
        public IFeatureApiAdmin Feature => GetService<FeatureApiAdmin>();
        public IProductFeatureApiAdmin ProductFeature => GetService<ProductFeatureApiAdmin>();
        public IDiscountApiAdmin Discount => GetService<DiscountApiAdmin>();
        public IFlatPriceApiAdmin FlatPrice => GetService<FlatPriceApiAdmin>();
        public IDocumentApiAdmin Document => GetService<DocumentApiAdmin>();
        public IWarehouseApiAdmin Warehouse => GetService<WarehouseApiAdmin>();
        public IProductStockApiAdmin ProductStock => GetService<ProductStockApiAdmin>();
        public IProductLOTApiAdmin ProductLOT => GetService<ProductLOTApiAdmin>();
        public ICurrencyApiAdmin Currency => GetService<CurrencyApiAdmin>();
        public IRegionApiAdmin Region => GetService<RegionApiAdmin>();
        public ICountryApiAdmin Country => GetService<CountryApiAdmin>();
        /// <summary>
        /// Parsy follows the same pattern as the other properties and has no special handling here.
        /// </summary>
        public IParsyApiAdmin Parsy => GetService<ParsyApiAdmin>();
        public IProductCategoryGroupApiAdmin ProductCategoryGroup => GetService<ProductCategoryGroupApiAdmin>();
    }
}
