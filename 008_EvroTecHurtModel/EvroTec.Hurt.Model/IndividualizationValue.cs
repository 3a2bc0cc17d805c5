/*
 * Ties a basket item id and an individualization id to the set of chosen values and the
 * individualization DTO.
 */
using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;

namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Wartość indywidualizacji wybrana dla pozycji koszyka.
    /// </summary>
    public class IndividualizationValue
    {
        public long BasketItemId { get; set; }

        public int IndywidualizacjaID { get; set; }

        /// <summary>
        /// HashSet keeps each chosen value once, compared case-sensitively by the default string
        /// comparer.
        /// </summary>
        public HashSet<string> Wartosc { get; set; }

        public IndividualizationDto Individualization { get; set; }
    }
}
