/*
 * Declares the admin contract for platform modules, mirroring the client product actions contract.
 * It adds RunModule, which runs one module by id and returns a run result.
 */
using EvroTec.Hurt.Model.AdminBeta.PlatformModule;
using EvroTec.Hurt.Model.Contracts.AdminModel.PlatformModule;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;
using System;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IAdminBetaPlatformModuleProvider
    {
        AdminBetaObjectTable<AdminBetaPlatformModuleTableModel> GetFilteredAndOrderedPlatformModuleAdminTable(
            AdminBetaPlatformModuleTableFilter filterModel, ClientLightDto requestingClient);

        /// <summary>
        /// throwExceptionIfNull defaults to true, and false allows a missing id without the throw.
        /// </summary>
        AdminBetaPlatformModule GetSingleAndThrowException(int id, bool throwExceptionIfNull = true);

        void Update(int id, AdminBetaPlatformModule platformModule);

        void Create(AdminBetaPlatformModule platformModule, Type moduleType);

        void Delete(int id);

        /// <summary>
        /// Runs the module with this id and reports the outcome as an
        /// AdminBetaPlatformModuleRunResult.
        /// </summary>
        AdminBetaPlatformModuleRunResult RunModule(int id);

        AdminBetaPlatformModuleType[] GetPlatformModuleTypes();

        AdminBetaPlatformModuleType GetPlatformModuleType(Type moduleType);
    }
}
