/*
 * Aggregates the admin-side service interfaces behind one entry point. IEvrotecApiAdmin extends
 * IEvrotecApiCustomer, so it offers every member of the customer entry point and adds 32 read-only
 * properties, one for each admin service interface. Callers reach a resource through its property,
 * such as Warehouse or Unit.
 */
using EvroTec.Hurt.Api.Admin.Interface;
using EvroTec.Hurt.Api.Customer.Interface;

namespace EvroTec.Hurt.Api.Admin
{
    /// <summary>
    /// Some of the property types, such as IClientApiAdmin and IDocumentApiAdmin, stand alone,
    /// while others extend a customer counterpart.
    /// </summary>
    public interface IEvrotecApiAdmin : IEvrotecApiCustomer
    {
        IWaybillApiAdmin Waybill { get; }
        IOrderApiAdmin Order { get; }
        IProductFileApiAdmin ProductFile { get; }
        IFileApiAdmin File { get; }
        IAddressApiAdmin Address { get; }
        IClientAddressApiAdmin ClientAddress { get; }
        IBlockedAddressApiAdmin BlockedAddress { get; }
        IPriceLevelApiAdmin PriceLevel { get; }
        ISyncApiAdmin Sync { get; }
        IDocumentFileApiAdmin DocumentFile { get; }
        IUnitApiAdmin Unit { get; }
        IProductUnitApiAdmin ProductUnit { get; }
        IClientApiAdmin Client { get; }
        INewsletterCampaignApiAdmin NewsletterCampaign { get; }
        IProductCategoryApiAdmin ProductCategory { get; }
        IProductCategoryConnectorApiAdmin ProductCategoryConnector { get; }
        IAttributeApiAdmin Attribute { get; }
        IFeatureApiAdmin Feature { get; }
        IProductFeatureApiAdmin ProductFeature { get; }
        IClientRegistrationApiAdmin ClientRegistration { get; }
        IProductVisibilityApiAdmin ProductVisibility { get; }
        IDocumentApiAdmin Document { get; }
        IDiscountApiAdmin Discount { get; }
        IFlatPriceApiAdmin FlatPrice { get; }
        IWarehouseApiAdmin Warehouse { get; }
        IProductStockApiAdmin ProductStock { get; }
        IProductLOTApiAdmin ProductLOT { get; }
        ICurrencyApiAdmin Currency { get; }
        IRegionApiAdmin Region { get; }
        ICountryApiAdmin Country { get; }
        IParsyApiAdmin Parsy { get; }
        IProductCategoryGroupApiAdmin ProductCategoryGroup { get; }
    }
}
