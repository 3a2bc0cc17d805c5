/*
 * Sets which documents count toward a sales target: orders, completed orders, invoices or paid
 * invoices, numbered 1 to 4 with no 0 member.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.EmployeeSalesTarget
{
    public enum TargetDocumentType
    {
        [FriendlyName("Zamówienia")]
        Orders = 1,
        [FriendlyName("Zamówienia zrealizowane")]
        CompletedOrders = 2,
        [FriendlyName("Faktury")]
        Invoices = 3,
        [FriendlyName("Faktury opłacone")]
        PayedInvoices = 4
    }
}
