/*
 * Declares IndividualizationDto definitions and IndividualizationValue entries tied to baskets. It
 * covers adding, updating and reading definitions, building parameters from basket items and
 * client products, and product filters per client. It also covers saving and checking values,
 * reading them per basket, and a filtered id-to-name dictionary for a language.
 */
using EvroTec.Hurt.Core.Parametry;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;
using EvroTec.Hurt.Model.Interfaces;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IIndividualizationProvider
    {
        string GetDescriptionOfIndividualization(IndividualizationDto individualization);
        void AddIndividualization(IndividualizationDto individualizations);
        void UpdateIndividualization(IndividualizationDto individualizations);

        IndividualizationDto GetIndividualization(int id);

        List<IndividualizationDto> GetAllActiveIndividualizations();

        /// <summary>
        /// Takes basket items as an array and client products keyed by long, and returns a single
        /// list for the whole batch.
        /// </summary>
        List<IndividualizationParameters> GenerateIndividualizationParameters(ParametryDodawaniaProduktuDoKoszyka[] basketItems, Dictionary<long, ProduktKlienta> clientProducts);

        /// <summary>
        /// The result maps int keys to sets of long ids, the same shape as the fixedFilters
        /// argument of IMenuProvider.ProductCategoryDictionary.
        /// </summary>
        Dictionary<int, HashSet<long>> GetProductFilters(int individualizationId, IKlient client);

        void AddIndividulizationValue(List<IndividualizationValue> individualizationValues);

        void CheckBasketIndividualizationValues(List<IndividualizationValue> individualizationValue);

        List<IndividualizationValue> GetIndividualizationForBasket(long basketId);

        Dictionary<string, string> GetAllIndividualizationIdsVsNameApiDictionary(List<string> keyFilter, string valueFilter, int aktualnyJezykId);
    }
}
