/*
 * Declares reading page controls by type name and updating the parameters of a list of controls;
 * both use List<PageControlDto>, so results of the first can be passed to the second.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.PageContent;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IPageContentProvider
    {
        List<PageControlDto> GetControlsWithTypeName(string typeName);

        void UpdateControlsParameters(List<PageControlDto> pageControlDtoList);
    }
}
