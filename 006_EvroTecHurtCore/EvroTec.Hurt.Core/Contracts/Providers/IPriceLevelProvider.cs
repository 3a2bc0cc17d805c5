/*
 * Declares create, read, update and delete for PriceLevelDto by int id, with single and array
 * overloads for add, delete and update. It also declares a filtered id-to-name dictionary for a
 * language.
 */
using EvroTec.Hurt.Api.SdkModel.Address;
using EvroTec.Hurt.Model.Contracts.DTOs.Price;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IPriceLevelProvider
    {
        PriceLevelDto GetPriceLevel(int id);

        PriceLevelDto[] GetPriceLevels();

        void Add(PriceLevelDto toAdd);

        void Add(PriceLevelDto[] toAdd);

        void Delete(int id);

        void Delete(int[] ids);

        void Update(PriceLevelDto[] toUpdate);

        void Update(PriceLevelDto obiekt);
        Dictionary<string, string> GetAllPriceLevelsIdsVsNameApiDictionary(List<string> keyFilter, string valueFilter, int aktualnyJezykId);
    }
}
