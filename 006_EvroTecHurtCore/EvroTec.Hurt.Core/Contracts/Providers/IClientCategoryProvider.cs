/*
 * Contract returning the ClientCategoryDto array for one client id.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IClientCategoryProvider
{
    ClientCategoryDto[] GetCategoriesForClient(long clientId);
}
