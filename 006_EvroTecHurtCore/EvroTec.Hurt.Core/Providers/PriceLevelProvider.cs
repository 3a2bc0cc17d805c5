/*
 * Reads price levels from the PoziomCenowy table and returns them as PriceLevelDto objects sorted
 * by Id. The only working member is GetPriceLevels, which reads through the injected IDaneDostep.
 * Every other member of IPriceLevelProvider throws, so this provider gives read-only access to the
 * whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Providers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Price;

namespace EvroTec.Hurt.Core.Providers
{
    /// <summary>
    /// Poziomy cenowe (tabela PoziomCenowy).
    /// </summary>
    public class PriceLevelProvider : IPriceLevelProvider
    {
        private readonly IDaneDostep daneDostep;

        public PriceLevelProvider(IDaneDostep daneDostep)
        {
            this.daneDostep = daneDostep;
        }

        /// <summary> Wszystkie poziomy cenowe w kolejności Id. </summary>
        public PriceLevelDto[] GetPriceLevels()
        {
            // Calling Pobierz<PoziomCenowy>() with no arguments reads all rows, and each row keeps
            // just Id and Nazwa, which becomes Name. An empty table gives an empty array, not
            // null.
            return daneDostep.Pobierz<PoziomCenowy>().OrderBy(x => x.Id).Select(x => new PriceLevelDto { Id = x.Id, Name = x.Nazwa }).ToArray();
        }

        /// <summary>
        /// These are explicit interface implementations, so they are reachable only through
        /// IPriceLevelProvider, and each one throws NotSupportedException.
        /// </summary>
        PriceLevelDto IPriceLevelProvider.GetPriceLevel(int id) => throw new NotSupportedException();
        void IPriceLevelProvider.Add(PriceLevelDto toAdd) => throw new NotSupportedException();
        void IPriceLevelProvider.Add(PriceLevelDto[] toAdd) => throw new NotSupportedException();
        void IPriceLevelProvider.Delete(int id) => throw new NotSupportedException();
        void IPriceLevelProvider.Delete(int[] ids) => throw new NotSupportedException();
        void IPriceLevelProvider.Update(PriceLevelDto[] toUpdate) => throw new NotSupportedException();
        void IPriceLevelProvider.Update(PriceLevelDto obiekt) => throw new NotSupportedException();
        Dictionary<string, string> IPriceLevelProvider.GetAllPriceLevelsIdsVsNameApiDictionary(List<string> keyFilter, string valueFilter, int aktualnyJezykId) => throw new NotSupportedException();
    }
}
