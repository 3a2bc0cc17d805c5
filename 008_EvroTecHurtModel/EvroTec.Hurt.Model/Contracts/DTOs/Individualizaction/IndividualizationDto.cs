/*
 * Describes one individualization option. It holds its type and way of individualization, flags
 * for whether it is required, active and whether its name is added to the description, its
 * per-currency prices, the ids of linked features and the product fields it covers.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Feature;
using EvroTec.Hurt.Model.Enums.Individualization;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction
{
    public class IndividualizationDto
    {
        public int Id { get; set; }
        public IndividualizationType IndividualizationType { get; set; }
        public int? AttributeId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public IndividualizationWay WayOfIndividualization { get; set; }
        public bool Required { get; set; }
        public bool AddNameToDescription { get; set; }
        public bool Active { get; set; }
        public ICollection<IndividualizationPriceDto> IndividualizationPrices { get; set; }
        public long[] IndividualizationFeatureIds { get; set; }
        public int? ProductsCount { get; set; }
        public string PicturePreset { get; set; }
        /// <summary>
        /// A HashSet, so each product field name appears at most once, compared with default
        /// case-sensitive string equality.
        /// </summary>
        public HashSet<string> ProductFields { get; set; }
    }
}
