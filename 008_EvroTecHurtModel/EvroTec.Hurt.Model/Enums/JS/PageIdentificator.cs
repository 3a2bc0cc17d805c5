/*
 * Integer identifiers for the site's page types run from 0 to 31, with 0 standing for an unknown
 * page.
 */
namespace EvroTec.Hurt.Model.Enums.JS
{
    public enum PageIdentificator
    {
        Unknown = 0,
        HomePage = 1,
        ProductListPage = 2,
        ProductCardPage = 3,
        CartPage = 4,
        BasketThankYouPage = 5,
        LoginPage = 6,
        ResetPasswordPage = 7,
        RegisterPage = 8,
        ChangeUserPasswordPage = 9,
        InvoicesPage = 10,
        OrdersPage = 11,
        OffersPage = 12,
        FileIntegrationPage = 13,
        CartImportPage = 14,
        UserDataPage = 15,
        UserAddressesPage = 16,
        UserNotificationsPage = 17,
        UserSubaccountsPage = 18,
        FilledFormPreviewPage = 19,
        /// <summary>
        /// The numbering jumps from 19 to 21, so no member holds 20 and a cast from 20 yields an
        /// unnamed value.
        /// </summary>
        DocumentPaymentSummaryPage = 21,
        LogoutPage = 22,
        DocumentInvoicePreviewPage = 23,
        DocumentOrderPreviewPage = 24,
        DocumentOfferPreviewPage = 25,
        ContactPage=26,
        RulesPage=27,
        CookiesPolicyPage=28,
        PrivacyPolicyPage = 29,
        CustomWaybillUploadPage=30,
        ProductCardForPointsPage=31
    }
}
