/*
 * Declares admin operations on individualizations: updating one by its int id, and reading a table
 * filtered for a client.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Individualization
{
    using EvroTec.Hurt.Model.AdminBeta.Individualization;
    using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IAdminBetaIndividualizationProvider
    {
        void UpdateIndividualization(int id, IndividualizationDto individualization);
        /// <summary>
        /// The rows come back as AdminBetaIndividualizationTableModel items inside an
        /// AdminBetaObjectTable.
        /// </summary>
        AdminBetaObjectTable<AdminBetaIndividualizationTableModel> GetAdminBetaIndividualizations(AdminBetaIndividualizationTableFilter filterModel, IKlient client);
    }
}
