/*
 * Describes one employee sales target: the employees and document statuses it covers, a date
 * range, an active flag, the kind of target and its completion condition, and an expected quantity
 * or an expected net value after discount with its currency. Employees and statuses each appear
 * twice, as loaded objects and as id arrays.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Enums.EmployeeSalesTarget;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.EmployeeSalesTarget;

public class EmployeeSalesTargetDto
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }

    /// <summary>
    /// Employees and EmployeeIds are separate members, so setting one does not fill the other.
    /// </summary>
    public ClientLightDto[] Employees { get; set; }
    public long[] EmployeeIds { get; set; }

    public DocumentStatusDto[] DocumentStatuses { get; set; }
    public long[] DocumentStatusIds { get; set; }

    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }

    public bool Active { get; set; }

    public TargetType TargetType { get; set; }

    public TargetDocumentType? TargetDocumentType { get; set; }

    public TargetCompletionCondition TargetCompletionCondition { get; set; }

    public long? ProductId { get; set; }
    public long? ProductFeatureId { get; set; }

    public decimal? ExpectedQuantity { get; set; }

    public decimal? ExpectedNetValueAfterDiscount { get; set; }
    public long? CurrencyId { get; set; }
    public CurrencyDto Currency { get; set; }

    public UnitDto Unit { get; set; }

    public ProductDto Product { get; set; }
    /// <summary>
    /// A stored number; it is not computed from DateTo here.
    /// </summary>
    public int DaysToExpire { get; set; }
}
