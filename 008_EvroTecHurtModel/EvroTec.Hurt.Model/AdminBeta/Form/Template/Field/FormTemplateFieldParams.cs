/*
 * Holds plain parameter classes for form-template fields of select, document-item, warranty and
 * phone types. FormTemplateDocumentItemsFromDocumentsFieldParams extends the document select
 * parameters, and the other classes stand alone.
 */
namespace EvroTec.Hurt.Model.AdminBeta.Form.Template.Field;
using Enums;
using Model.Api;

#region Select fields

public class FormTemplateSelectListFieldParams
{
    public ApiKeyValuePair[] CustomOptions { get; set; }
}

public class FormTemplateDocumentSelectListFieldParams
{
    public int DocumentDownloadDaysOffset { get; set; }

    public FormTemplateFieldDocumentType[] DocumentTypesToDownload { get; set; }

    public long[] DocumentStatusIds { get; set; }

    public bool MultipleDocumentsAllowed { get; set; }
}

public class FormTemplateProductSelectListFieldParams
{
    public bool MultipleProductsAllowed { get; set; }

    public long[] ProductFeaturesIds { get; set; }
}
#endregion

/// <summary>
/// Inherits the document select settings, so a document-items field also carries the day offset,
/// document types, document status ids and the multiple-documents flag.
/// </summary>
public class FormTemplateDocumentItemsFromDocumentsFieldParams : FormTemplateDocumentSelectListFieldParams
{
    public long[] DocumentItemStatusIds { get; set; }

    public bool MultipleDocumentItemsAllowed { get; set; }

    public bool AutocompleteProductQuantity { get; set; }

    public bool ShowItemPrice { get; set; }

    public bool ShowItemDescription { get; set; }

    public ApiKeyValuePair[] CustomResponses { get; set; }
}

public class FormTemplateDocumentItemsUnderWarrantyFieldParams
{
    public FormTemplateFieldDocumentType DocumentType { get; set; }

    public long[] DocumentStatusIds { get; set; }

    public string[] DocumentProductSearchPropertyNames { get; set; }

    public bool MultipleItemsAllowed { get; set; }

    public string ProductPropertyNameWithWarrantyDuration { get; set; }

    /// <summary>
    /// Nullable, so the parameters may carry no default warranty duration.
    /// </summary>
    public int? DefaultWarrantyDuration { get; set; }
}

public class FormTemplateInputTelFieldParams
{
    public string PhoneNumberRegex { get; set; }
}
