/*
 * Declares a read-only lookup of client categories, filtered by an action the caller applies to an
 * IFIlterKategoriaKlienta.
 */
using EvroTec.Hurt.Core.Contracts.Filters;
using EvroTec.Hurt.Model.Contracts.DTOs;
using System;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IClientCategoryRepo
    {
        ClientCategoryDto[] GetFilteredClientCategories(Action<IFIlterKategoriaKlienta> filterAction);
    }
}
