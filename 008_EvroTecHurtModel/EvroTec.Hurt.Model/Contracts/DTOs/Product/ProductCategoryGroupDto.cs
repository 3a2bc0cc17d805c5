/*
 * Describes a group of product categories with visibility, ordering, search and display options,
 * and takes part in per-client visibility through the two visibility interfaces it implements.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Visibility;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Visibility;
using System;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Product
{
    public class ProductCategoryGroupDto : IObiektWidocznyDlaOkreslonychKlientow, IObjectVisibleForClientsVisibilityId
    {
        /// <summary>
        /// Kept as long because the implemented visibility interface needs a long key; the
        /// attribute message tells callers to cast it to int, and any use is flagged as obsolete.
        /// </summary>
        [Obsolete("Nie korzystaj z ID typu long - rzutuj na int. Klucz long wymagany jest przez IObiektWidocznyDlaOkreslonychKlientow - IHasLongId do usunięcia")]
        public long Id { get; set; }
        public string Name { get; set; }

        public bool IsVisible { get; set; }

        public bool IsProducerGroup { get; set; }

        public string[] Parsy { get; set; }

        public int GroupOrder { get; set; }

        public int? ComplementaryGroupId { get; set; }

        public int? ImageId { get; set; }

        public AccesLevel AccessLevel { get; set; }
        public string CollectiveDescription { get; set; }
        public bool GroupSearchResults { get; set; }
        public bool SkipProductsInSearch { get; set; }
        public long? GroupDescriptionContentId { get; set; }
        public long? CategoryDescriptionContentId { get; set; }
        public string DisplayTemplate { get; set; }
        /// <summary>
        /// WidocznoscId is a nullable key for a visibility record, and Widocznosc can carry that
        /// record as a VisibilityDto beside it.
        /// </summary>
        public long? WidocznoscId { get; set; }
        public VisibilityDto Widocznosc { get; set; }
        public string Parametry { get; set; }
        public string FilteredPhrasesInFeatureName { get; set; }
        public bool AddMissingCategories { get; set; }
        public string Separator { get; set; }
        public string Link { get; set; }
    }
}
