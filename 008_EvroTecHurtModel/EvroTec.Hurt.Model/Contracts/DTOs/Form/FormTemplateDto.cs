/*
 * Defines a form template: its name, description, title format, index prefix and extra BCC
 * addresses, the response days and the text shown after sending. It also records who gets email
 * notifications, how a new form gets its assigned employee, an optional page, and the template's
 * field list.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FormTemplateDto
{
    public long Id { get; set; }
    public bool Active { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string FormTitleFormat { get; set; }
    public string FormIndexPrefix { get; set; }
    /// <summary>
    /// Stored as one string; nothing here splits it into separate addresses.
    /// </summary>
    public string AdditionalBccMailAddresses { get; set; }
    public int? ResponseDays { get; set; }
    public string NotificationTextAfterSend { get; set; }

    public OdbiorcaFormularza[] RelatedEmployeesEmailNotification { get; set; }
    public EmployeeAssignedToNewForm RelatedDefaultAssignedEmployee { get; set; }
    public long? AssignedEmployeeId { get; set; }
    public int? PageId { get; set; }

    public bool HasDocumentField { get; set; }

    public List<FormTemplateFieldDto> Fields { get; set; }
}
