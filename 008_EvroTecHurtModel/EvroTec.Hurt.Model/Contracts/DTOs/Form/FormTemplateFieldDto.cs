/*
 * The base description of a form template field: its type, label HTML, custom parameters, default
 * value, CSS classes, visibility flags, required and active flags, order and print hiding. The
 * public copy constructor lets each specialised field type be built from a plain field and then
 * given its own typed parameters.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Form;

public class FormTemplateFieldDto
{
    public FormTemplateFieldDto()
    {
    }

    /// <summary>
    /// Copies every member one by one, so any new member must be added here or derived copies will
    /// lose it. The copy is shallow: the CustomCssClassesFromDictionary array is shared, so
    /// changing its items affects both objects. A null argument throws.
    /// </summary>
    public FormTemplateFieldDto(FormTemplateFieldDto formTemplateField)
    {
        Id = formTemplateField.Id;
        FormTemplateId = formTemplateField.FormTemplateId;
        LabelHTML = formTemplateField.LabelHTML;
        FieldType = formTemplateField.FieldType;
        FieldCustomParameters = formTemplateField.FieldCustomParameters;
        DefaultValue = formTemplateField.DefaultValue;
        CustomCssClassesFromDictionary = formTemplateField.CustomCssClassesFromDictionary;
        CustomCssClasses = formTemplateField.CustomCssClasses;
        VisibleForClient = formTemplateField.VisibleForClient;
        VisibleOnAdminList = formTemplateField.VisibleOnAdminList;
        VisibleInFilters = formTemplateField.VisibleInFilters;
        Required = formTemplateField.Required;
        Active = formTemplateField.Active;
        Order = formTemplateField.Order;
        HideOnPrint = formTemplateField.HideOnPrint;
    }

    public long Id { get; set; }
    public long FormTemplateId { get; set; }
    public string LabelHTML { get; set; }
    public TypPolaFormularza FieldType { get; set; }
    /// <summary>
    /// Kept as a raw string, while the specialised field types carry their parameters in separate
    /// typed properties.
    /// </summary>
    public string FieldCustomParameters { get; set; }
    public string DefaultValue { get; set; }
    public string[] CustomCssClassesFromDictionary { get; set; }
    public string CustomCssClasses { get; set; }
    public bool VisibleForClient { get; set; }
    public bool VisibleOnAdminList { get; set; }
    public bool VisibleInFilters { get; set; }
    public bool Required { get; set; }
    public bool Active { get; set; }
    public int Order { get; set; }
    public bool HideOnPrint { get; set; }
}
