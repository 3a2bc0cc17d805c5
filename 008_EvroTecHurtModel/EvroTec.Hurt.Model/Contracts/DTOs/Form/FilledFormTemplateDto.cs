/*
 * One filled instance of a form template: its index, title, archive and resolved flags, creation
 * time and response date, author and assigned employee, current status, and the list of filled
 * fields.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FilledFormTemplateDto
{
    public long Id { get; set; }
    public int FilledFormIndex { get; set; }
    public bool Archive { get; set; }
    public string Title { get; set; }
    public DateTime CreatedOn { get; set; }
    public DateTime? ResponseDate { get; set; }
    
    public long FormTemplateId { get; set; }
    public FormTemplateDto FormTemplate { get; set; }
    
    public long AuthorId { get; set; }

    public long? AssignedEmployeeId { get; set; }

    public long CurrentStatusId { get; set; }
    public FormTemplateStatusDto CurrentStatus { get; set; }

    public bool IsRequestedByAssignedEmployee { get; set; }

    public bool Resolved { get; set; }

    public ClientLightDto Author { get; set; }
    public ClientLightDto AssignedEmployee { get; set; }

    /// <summary>
    /// Declared with the base field type, so the list can hold derived field DTOs such as
    /// select-list, file or document fields side by side.
    /// </summary>
    public List<FilledFormTemplateFieldDto> FilledFields { get; set; }
}
