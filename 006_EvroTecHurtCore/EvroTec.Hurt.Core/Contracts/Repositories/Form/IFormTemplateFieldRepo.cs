/*
 * Manages the fields of a form template. A field can be deleted outright or only deactivated.
 * Reordering takes just an array of field IDs. The one query takes an Action that configures an
 * IFilterFormularzPoleDb, plus a language ID.
 */
using System;
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs.Form;

namespace EvroTec.Hurt.Core.Contracts.Repositories.Form;

public interface IFormTemplateFieldRepo
{
    void CreateFormTemplateField( long formTemplateId, FormTemplateFieldDto createFormTemplateFieldModel );
    void UpdateFormTemplateField( FormTemplateFieldDto updateFormTemplateFieldModel, int languageId );
    
    void UpdateFormTemplateFieldCustomParameters( FormTemplateFieldDto updateFormTemplateFieldModel, int languageId );
    void DeleteFormTemplateField( long formTemplateFieldId );
    void DeactiveFormTemplateField( long formTemplateFieldId );
    void UpdateFormTemplateFieldsOrder( long[] formTemplateFieldIds );

    FormTemplateFieldDto[] GetFilteredFormTemplateFields(
        Action<IFilterFormularzPoleDb> filter,
        int languageId );
}
