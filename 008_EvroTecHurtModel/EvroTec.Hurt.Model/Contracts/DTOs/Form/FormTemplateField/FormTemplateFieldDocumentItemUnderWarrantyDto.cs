/*
 * A row describing a document item under warranty: the document's creation date and name, the
 * product's name, code and photo, and a warranty duration that may be null.
 */
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form.FormTemplateField;

public class FormTemplateFieldDocumentItemUnderWarrantyDto
{
    public long Id { get; set; }
    public DateTime DocumentCreationDate { get; set; }
    public string DocumentName { get; set; }
    public string ProductName { get; set; }
    public string ProductCode { get; set; }
    public string ProductPhoto { get; set; }
    public int? WarrantyDuration { get; set; }
}
