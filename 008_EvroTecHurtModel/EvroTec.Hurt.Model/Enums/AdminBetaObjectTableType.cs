/*
 * Maps each admin beta object table to the type that describes its rows and the type that
 * describes its filter. Each member carries a TypeForAdminBetaObjectTable attribute with the row
 * model first and the filter second, so code that reads the attribute through reflection can get
 * both types from a table value. The usings bring in the namespaces of these model and filter
 * classes and of the attribute itself. Values are set explicitly, start at 10 and skip 19, 43 and
 * 44, so adding a member elsewhere does not shift any existing number.
 */
using EvroTec.Hurt.Model.AdminBeta.Blog.Category;
using EvroTec.Hurt.Model.AdminBeta.Blog.Group;
using EvroTec.Hurt.Model.AdminBeta.Blog.Post;
using EvroTec.Hurt.Model.AdminBeta.Blog.Tag;
using EvroTec.Hurt.Model.AdminBeta.Client;
using EvroTec.Hurt.Model.AdminBeta.Coupon;
using EvroTec.Hurt.Model.AdminBeta.Coupon.Code;
using EvroTec.Hurt.Model.AdminBeta.Documents;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentHistoryParameter;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentProduct;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentStatus;
using EvroTec.Hurt.Model.AdminBeta.EmailMessage;
using EvroTec.Hurt.Model.AdminBeta.EmployeeSalesTarget;
using EvroTec.Hurt.Model.AdminBeta.Form.Status;
using EvroTec.Hurt.Model.AdminBeta.Form.Template;
using EvroTec.Hurt.Model.AdminBeta.Gallery;
using EvroTec.Hurt.Model.AdminBeta.Individualization;
using EvroTec.Hurt.Model.AdminBeta.Individualization.IndividualizationPrice;
using EvroTec.Hurt.Model.AdminBeta.Language;
using EvroTec.Hurt.Model.AdminBeta.Logs;
using EvroTec.Hurt.Model.AdminBeta.Menu;
using EvroTec.Hurt.Model.AdminBeta.Notification;
using EvroTec.Hurt.Model.AdminBeta.Order;
using EvroTec.Hurt.Model.AdminBeta.Order.OrderProduct;
using EvroTec.Hurt.Model.AdminBeta.Report;
using EvroTec.Hurt.Model.AdminBeta.SynchronizationTask;
using EvroTec.Hurt.Model.AdminBeta.SynchronizationTask.Module;
using EvroTec.Hurt.Model.AdminBeta.Translation;
using EvroTec.Hurt.Model.AdminBeta.UserActivity;
using EvroTec.Hurt.Model.AdminBeta.Waybill;
using EvroTec.Hurt.Model.AdminBeta.Region;
using EvroTec.Hurt.Model.AdminBeta.Country;
using EvroTec.Hurt.Model.AdminBeta.Currency;
using EvroTec.Hurt.Model.AdminBeta.Site;
using EvroTec.Hurt.Model.AdminBeta.Courier;
using EvroTec.Hurt.Model.AdminBeta.Visibility;
using EvroTec.Hurt.Model.AdminBeta.Order.OrderFile;
using EvroTec.Hurt.Model.AdminBeta.CatalogPrintTemplate;
using EvroTec.Hurt.Model.AdminBeta.Point;
using EvroTec.Hurt.Model.AdminBeta.Basket;
using EvroTec.Hurt.Model.AdminBeta.Basket.Items;
using EvroTec.Hurt.Model.AtrybutyKlas.AdminBeta;
using EvroTec.Hurt.Model.AdminBeta.Newsletter;
using EvroTec.Hurt.Model.AdminBeta.Unit;
using EvroTec.Hurt.Model.AdminBeta.ClientProfile;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentDownloadHistory;
using EvroTec.Hurt.Model.AdminBeta.Notification.Response;
using EvroTec.Hurt.Model.AdminBeta.Documents.DocumentPayment;
using EvroTec.Hurt.Model.AdminBeta.ClientRegistration;
using EvroTec.Hurt.Model.AdminBeta.ProductVisibility;
using EvroTec.Hurt.Model.AdminBeta.Setting;
using EvroTec.Hurt.Model.AdminBeta.Attribute;
using EvroTec.Hurt.Model.AdminBeta.Feature;
using EvroTec.Hurt.Model.AdminBeta.Parsy;
using EvroTec.Hurt.Model.AdminBeta.PlatformModule;
using EvroTec.Hurt.Model.AdminBeta.ActionOnClientProducts;
using EvroTec.Hurt.Model.AdminBeta.ProductCategoryGroup;
using EvroTec.Hurt.Model.AdminBeta.ProductCategory;
using EvroTec.Hurt.Model.AdminBeta.BasketRule;
using EvroTec.Hurt.Model.AdminBeta.PointRule;
using EvroTec.Hurt.Model.AdminBeta.Form.FilledForm;
using EvroTec.Hurt.Model.AdminBeta.Warehouse;

namespace EvroTec.Hurt.Model.Enums
{
    /// <summary>
    /// No member has the value 0, so default(AdminBetaObjectTableType), or an integer field that
    /// was never set, is not a named table. Casting a number that has no entry, such as 19 or 43,
    /// likewise gives an unnamed value with no attribute to read.
    /// </summary>
    public enum AdminBetaObjectTableType
    {
        /// <summary>
        /// FormTemplate at 10 is the lowest value; in every attribute below, the model type comes
        /// first and the filter type second.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaFormTemplateTableModel), typeof(AdminBetaFormTemplateTableFilter))]
        FormTemplate = 10,

        /// <summary>
        /// FormStatus binds the form template status model and filter, so the member name and the
        /// type names differ.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaFormTemplateStatusTableModel), typeof(AdminBetaFormTemplateStatusTableFilter))]
        FormStatus = 11,

        /// <summary>
        /// The blog tables take 12 to 15: categories, posts, groups and tags, each with its own
        /// types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaBlogCategoryTableModel), typeof(AdminBetaBlogCategoryTableFilter))]
        BlogCategory = 12,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaBlogPostTableModel), typeof(AdminBetaBlogPostTableFilter))]
        BlogPost = 13,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaBlogGroupTableModel), typeof(AdminBetaBlogGroupTableFilter))]
        BlogGroup = 14,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaBlogTagTableModel), typeof(AdminBetaBlogTagTableFilter))]
        BlogTag = 15,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaGalleryTableModel), typeof(AdminBetaGalleryTableFilter))]
        Gallery = 16,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaMenuTableModel), typeof(AdminBetaMenuTableFilter))]
        Menu = 17,

        /// <summary>
        /// Notification binds the custom user notification types; Coupon follows at 20, so 19 stays
        /// unassigned.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaCustomUserNotificationTableModel), typeof(AdminBetaCustomUserNotificationTableFilter))]
        Notification = 18,

        /// <summary>
        /// Coupon (20) and CouponCode (21) are separate tables; the codes use their own model and
        /// filter from the Coupon.Code namespace.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaCouponTableModel), typeof(AdminBetaCouponTableFilter))]
        Coupon = 20,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaCouponCodeTableModel), typeof(AdminBetaCouponCodeTableFilter))]
        CouponCode = 21,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaReportTableModel), typeof(AdminBetaReportTableFilter))]
        Report = 22,

        /// <summary>
        /// Order (23), OrderProduct (24) and OrderFile (46) are separate members, and each binds
        /// its own model and filter types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaOrderTableModel), typeof(AdminBetaOrderTableFilter))]
        Order = 23,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaOrderProductTableModel), typeof(AdminBetaOrderProductTableFilter))]
        OrderProduct = 24,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaLanguageTableModel), typeof(AdminBetaLanguageTableFilter))]
        Language = 25,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaUserActivityTableModel), typeof(AdminBetaUserActivityTableFilter))]
        UserActivity = 26,

        /// <summary>
        /// Document (27) and the related tables DocumentProduct, DocumentParameter, DocumentStatus,
        /// DocumentDownloadHistory and DocumentPayment (31, 32, 34, 58, 60) each bind their own
        /// types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaDocumentTableModel), typeof(AdminBetaDocumentTableFilter))]
        Document = 27,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaSiteTableModel), typeof(AdminBetaSiteTableFilter))]
        Site = 28,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaCourierTableModel), typeof(AdminBetaCourierTableFilter))]
        Courier = 29,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaVisibilityTableModel), typeof(AdminBetaVisibilityTableFilter))]
        Visibility = 30,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaDocumentProductTableModel), typeof(AdminBetaDocumentProductTableFilter))]
        DocumentProduct = 31,

        /// <summary>
        /// DocumentParameter reads the document history parameter types, so a search by member name
        /// will not find the model name.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaDocumentHistoryParameterTableModel), typeof(AdminBetaDocumentHistoryParameterTableFilter))]
        DocumentParameter = 32,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaWaybillTableModel), typeof(AdminBetaWaybillTableFilter))]
        Waybill = 33,
        [TypeForAdminBetaObjectTable(typeof(AdminBetaDocumentStatusTableModel), typeof(AdminBetaDocumentStatusTableFilter))]
        DocumentStatus = 34,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaTranslationPhraseTableModel), typeof(AdminBetaTranslationPhraseTableFilter))]
        TranslationPhrase = 35,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaRegionTableModel), typeof(AdminBetaRegionTableFilter))]
        Region = 36,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaCountryTableModel), typeof(AdminBetaCountryTableFilter))]
        Country = 37,

        /// <summary>
        /// Region, Country and Currency take 36, 37 and 38, each with its own model and filter.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaCurrencyTableModel), typeof(AdminBetaCurrencyTableFilter))]
        Currency = 38,

        /// <summary>
        /// MessageHistory binds the email message types, so the table name and the type names
        /// differ.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaEmailMessageTableModel), typeof(AdminBetaEmailMessageTableFilter))]
        MessageHistory = 39,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaLogTableModel), typeof(AdminBetaLogTableFilter))]
        Log = 40,

        /// <summary>
        /// Individualization (41) and IndividualizationPrice (42) use separate types; the next
        /// value after 42 is Client at 45.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaIndividualizationTableModel), typeof(AdminBetaIndividualizationTableFilter))]
        Individualization = 41,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaIndividualizationPriceTableModel), typeof(AdminBetaIndividualizationPriceTableFilter))]
        IndividualizationPrice = 42,

        /// <summary>
        /// Client (45) and ClientSubaccounts (64) bind the same model and filter, so the attribute
        /// alone cannot tell them apart; only the enum value separates the two tables.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaClientTableModel), typeof(AdminBetaClientTableFilter))]
        Client = 45,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaOrderFileTableModel), typeof(AdminBetaOrderFileTableFilter))]
        OrderFile = 46,

        /// <summary>
        /// Employee takes 47, between OrderFile and CatalogPrint; EmployeeSalesTarget at 50 has its
        /// own types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaEmployeeTableModel), typeof(AdminBetaEmployeeTableFilter))]
        Employee = 47,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaCatalogPrintTemplateTableModel), typeof(AdminBetaCatalogPrintTemplateTableFilter))]
        CatalogPrint = 48,

        /// <summary>
        /// PointEntry (49) and PointRule (74) are separate members with separate model and filter
        /// types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaPointEntryTableModel), typeof(AdminBetaPointEntryTableFilter))]
        PointEntry = 49,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaEmployeeSalesTargetTableModel), typeof(AdminBetaEmployeeSalesTargetTableFilter))]
        EmployeeSalesTarget = 50,

        /// <summary>
        /// Basket (51), BasketItem (52) and, later, BasketRule (73) each bind their own model and
        /// filter types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaBasketTableModel), typeof(AdminBetaBasketTableFilter))]
        Basket = 51,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaBasketItemTableModel), typeof(AdminBetaBasketItemTableFilter))]
        BasketItem = 52,

        /// <summary>
        /// SynchronizationTask (53) and SynchronizationModule (57) are not adjacent, although their
        /// types come from related namespaces.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaSynchronizationTaskTableModel), typeof(AdminBetaSynchronizationTaskTableFilter))]
        SynchronizationTask = 53,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaNewsletterCampaignTableModel), typeof(AdminBetaNewsletterCampaignTableFilter))]
        NewsletterCampaign = 54,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaUnitTableModel), typeof(AdminBetaUnitTableFilter))]
        Unit = 55,

        /// <summary>
        /// ClientProfile (56) and ClientDefaultProfile (67) use different model and filter types.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaClientProfileTableModel), typeof(AdminBetaClientProfileTableFilter))]
        ClientProfile = 56,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaSynchronizationModuleTableModel), typeof(AdminBetaSynchronizationModuleTableFilter))]
        SynchronizationModule = 57,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaDocumentDownloadHistoryTableModel), typeof(AdminBetaDocumentDownloadHistoryTableFilter))]
        DocumentDownloadHistory = 58,

        /// <summary>
        /// NotificationResponse (59) binds the custom user notification response types, the
        /// response counterpart of Notification (18).
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaCustomUserNotificationResponseTableModel), typeof(AdminBetaCustomUserNotificationResponseTableFilter))]
        NotificationResponse = 59,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaDocumentPaymentTableModel), typeof(AdminBetaDocumentPaymentTableFilter))]
        DocumentPayment = 60,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaClientRegistrationTableModel), typeof(AdminBetaClientRegistrationTableFilter))]
        ClientRegistration = 61,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaProductVisibilityTableModel), typeof(AdminBetaProductVisibilityTableFilter))]
        ProductVisibility = 62,

        /// <summary>
        /// Setting (63) is a table type; SettingValue in the cell display editor enum is a separate
        /// value with its own numbering.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaSettingTableModel), typeof(AdminBetaSettingTableFilter))]
        Setting = 63,

        /// <summary>
        /// ClientSubaccounts repeats the types of Client (45); a change to
        /// AdminBetaClientTableModel or its filter affects both tables.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaClientTableModel), typeof(AdminBetaClientTableFilter))]
        ClientSubaccounts = 64,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaAttributeTableModel), typeof(AdminBetaAttributeTableFilter))]
        Attribute = 65,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaFeatureTableModel), typeof(AdminBetaFeatureTableFilter))]
        Feature = 66,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaClientDefaultProfileTableModel), typeof(AdminBetaClientDefaultProfileTableFilter))]
        ClientDefaultProfile = 67,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaParsyTableModel), typeof(AdminBetaParsyTableFilter))]
        Parsy = 68,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaPlatformModuleTableModel), typeof(AdminBetaPlatformModuleTableFilter))]
        PlatformModule = 69,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaActionOnClientProductsTableModel), typeof(AdminBetaActionOnClientProductsTableFilter))]
        ActionOnClientProducts = 70,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaProductCategoryGroupTableModel), typeof(AdminBetaProductCategoryGroupTableFilter))]
        ProductCategoryGroup = 71,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaProductCategoryTableModel), typeof(AdminBetaProductCategoryTableFilter))]
        ProductCategory = 72,

        /// <summary>
        /// BasketRule (73) and PointRule (74) share their names with members of the cell display
        /// editor enum, which is a separate enum whose numbers are unrelated.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaBasketRuleTableModel), typeof(AdminBetaBasketRuleTableFilter))]
        BasketRule = 73,

        [TypeForAdminBetaObjectTable(typeof(AdminBetaPointRuleTableModel), typeof(AdminBetaPointRuleTableFilter))]
        PointRule = 74,

        /// <summary>
        /// AllFilledForm (75) binds the all-filled-form types, distinct from FormTemplate (10) and
        /// FormStatus (11).
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaAllFilledFormTableModel), typeof(AdminBetaAllFilledFormTableFilter))]
        AllFilledForm = 75,

        /// <summary>
        /// Warehouse at 76 is the highest value and the last member; a new member placed after it
        /// needs a comma after 76.
        /// </summary>
        [TypeForAdminBetaObjectTable(typeof(AdminBetaWarehouseTableModel), typeof(AdminBetaWarehouseTableFilter))]
        Warehouse = 76
    }
}
