/*
 * Declares admin operations on employee accounts, passed as Klient objects for create and update
 * and by id for delete, plus a filtered, ordered admin table.
 */
using EvroTec.Hurt.Model.AdminBeta.Client;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

namespace EvroTec.Hurt.Core.Contracts.Providers.Client
{
    public interface IAdminBetaEmployeeProvider
    {
        void Create(Klient client);
        void Delete(long clientId);
        /// <summary>
        /// The IKlient parameter carries the requesting client next to the table filter model.
        /// </summary>
        AdminBetaObjectTable<AdminBetaEmployeeTableModel> GetFilteredAndOrderedEmployeeAdminTable(AdminBetaEmployeeTableFilter tableFilterModel, IKlient client);
        void Update(Klient client);
    }
}
