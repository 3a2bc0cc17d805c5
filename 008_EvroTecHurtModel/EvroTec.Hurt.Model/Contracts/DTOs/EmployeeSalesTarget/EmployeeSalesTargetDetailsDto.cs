/*
 * Carries one document line for employee sales targets: the document id, status and type, the
 * client, and the line's product, quantity, net value, unit and currency.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

public class EmployeeSalesTargetDetailsDto
{
    public long DocumentId { get; set; }
    public long? StatusId { get; set; }
    public RodzajDokumentu DocumentType { get; set; }

    public long ClientId { get; set; }
    
    public long? ProductId { get; set; }
    public decimal? Quantity { get; set; }
    public decimal? NetValue { get; set; }
    public long UnitId { get; set; }
    public long? CurrencyId { get; set; }

    /// <summary>
    /// Loaded product object kept beside ProductId; nothing here keeps the two in step.
    /// </summary>
    public ProductDto Product { get; set; }
}
