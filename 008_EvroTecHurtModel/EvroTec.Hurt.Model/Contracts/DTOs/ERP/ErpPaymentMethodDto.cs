/*
 * Pairs a payment method's ERP-side name with its B2B-side name under one Id.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.ERP;

public class ErpPaymentMethodDto
{
    public long Id { get; set; }
    public string ErpPaymentName { get; set; }
    public string B2BPaymentName { get; set; }
}
