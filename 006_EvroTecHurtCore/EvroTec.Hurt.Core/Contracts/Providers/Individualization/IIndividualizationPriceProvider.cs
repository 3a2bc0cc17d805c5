/*
 * Declares create, read, update and delete operations for individualization prices, plus a
 * comparison that splits one individualization's prices into add, update and delete sets.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Individualization
{
    using System;
    using System.Collections.Generic;
    using EvroTec.Hurt.Core.Contracts.Individualization;
    using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;

    public interface IIndividualizationPriceProvider
    {
        /// <summary>
        /// Filters are given as an Action that receives an IFilterIndividualizationPriceDb instance
        /// to configure.
        /// </summary>
        List<IndividualizationPriceDto> GetIndividualizationPrices(Action<IFilterIndividualizationPriceDb> filters);

        IndividualizationPriceDto GetIndividualizationPrice(long id);

        void AddIndividualizationPrices(params IndividualizationPriceDto[] collection);

        void UpdateIndividualizationPrices(params IndividualizationPriceDto[] collection);

        void DeleteIndividualizationPrices(HashSet<long> collection);

        /// <summary>
        /// The three outputs have the same types as the inputs of AddIndividualizationPrices,
        /// UpdateIndividualizationPrices and DeleteIndividualizationPrices: two lists of prices and
        /// a HashSet of ids.
        /// </summary>
        void CompareIndividualizationsPrices(IndividualizationDto individualizations,
            out List<IndividualizationPriceDto> collectionToAdd,
            out List<IndividualizationPriceDto> toUpdate,
            out HashSet<long> idsToDelete);
    }
}
