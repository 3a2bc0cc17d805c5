/*
 * Holds six settable boolean flags named after order-related data, from Status to OrderProducts;
 * each defaults to false and the class has no logic.
 */
namespace EvroTec.Hurt.Core.Contracts.IncludeOptions.Order
{
    public class OrderIncludeOption
    {
        public bool Status { get; set; }
        public bool ErpPaymentMethod { get; set; }
        public bool Currency { get; set; }
        public bool OrdersDocumentsErp { get; set; }
        public bool Client { get; set; }

        public bool OrderProducts { get; set; }

    }
}
