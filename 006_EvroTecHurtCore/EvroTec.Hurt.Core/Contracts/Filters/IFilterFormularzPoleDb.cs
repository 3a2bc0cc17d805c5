/*
 * Narrows form field queries by id, template, client visibility and field type, returning the
 * filter each time.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.Contracts.Filters
{
    public interface IFilterFormularzPoleDb
    {
        IFilterFormularzPoleDb WithIds(params long[] ids);

        IFilterFormularzPoleDb WithFormTemplateIds(params long[] formTemplateIds);

        IFilterFormularzPoleDb WithVisibilityForClient(bool isVisibleForClient);

        /// <summary>
        /// params accepts any number of field types.
        /// </summary>
        IFilterFormularzPoleDb WithFormFieldTypes(params TypPolaFormularza[] formFieldTypes);
    }
}
