/*
 * A flat row for an admin list of filled forms. It holds ids with display names for the template,
 * author, organisation, assigned employee and current status, plus an archive flag, response date,
 * days left, title and creation time.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class AdminBetaAllFilledFormDto
{
    public long Id { get; set; }
    
    public long FormTemplateId { get; set; }
    public string FormTemplateName { get; set; }
    
    public long AuthorId { get; set; }
    public string AuthorName { get; set; }
    
    public long? OrganisationId { get; set; }
    public string OrganisationName { get; set; }

    public long? AssignedEmployeeId { get; set; }
    public string AssignedEmployeeName { get; set; }

    public bool Archive { get; set; }

    public long CurrentStatusId { get; set; }
    public string CurrentStatusName { get; set; }
    public DateTime? ResponseDate { get; set; }
    /// <summary>
    /// A stored value; nothing here derives it from ResponseDate.
    /// </summary>
    public int? ResponseDaysLeft { get; set; }

    public string Title { get; set; }
    public DateTime CreatedOn { get; set; }
}
