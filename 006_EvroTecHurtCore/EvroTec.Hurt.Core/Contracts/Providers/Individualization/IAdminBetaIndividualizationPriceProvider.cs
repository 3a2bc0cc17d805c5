/*
 * Declares the admin contract for individualization prices: a filtered table of the prices of one
 * individualization, built for a given client, and adding a price.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Individualization
{
    using EvroTec.Hurt.Model.AdminBeta.Individualization.IndividualizationPrice;
    using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
    using EvroTec.Hurt.Model.Interfaces;
    using EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable;

    public interface IAdminBetaIndividualizationPriceProvider
    {
        /// <summary>
        /// The rows are AdminBetaIndividualizationPriceTableModel items wrapped in an
        /// AdminBetaObjectTable and shaped by filterModel.
        /// </summary>
        AdminBetaObjectTable<AdminBetaIndividualizationPriceTableModel>
            GetAdminBetaIndividualizationPrices(long individualizationId,
                AdminBetaIndividualizationPriceTableFilter filterModel, IKlient client);

        void AddIndividualizationPriceByAdmin(IndividualizationPriceDto individualizationPrice);
    }
}
