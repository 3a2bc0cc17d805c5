/*
 * Holds a visibility rule's id and type, plus six sets of category and site ids for hiding or
 * showing. The Ignore attribute keeps those sets out of ServiceStack's persisted columns.
 */
using ServiceStack.DataAnnotations;
using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Visibility
{
    public class VisibilityDto
    {
        /// <summary>
        /// Sets the four category sets to null explicitly; the two site sets are also null by
        /// default, so callers must check for null before using any of them.
        /// </summary>
        public VisibilityDto()
        {
            Hide_RequiredCategoriesIds = null;
            Hide_AnyCategoriesIds = null;
            Show_RequiredCategoriesIds = null;
            Show_AnyCategoriesIds = null;
        }
        public long Id { get; set; }
        public Type Type { get; set; }



        [Ignore]
        public HashSet<long> Hide_RequiredCategoriesIds { get; set; }
        [Ignore]
        public HashSet<long> Hide_AnyCategoriesIds { get; set; }
        [Ignore]
        public HashSet<long> Show_RequiredCategoriesIds { get; set; }
        [Ignore]
        public HashSet<long> Show_AnyCategoriesIds { get; set; }
        [Ignore]
        public HashSet<int> Show_SitesIds { get; set; }
        [Ignore]
        public HashSet<int> Hide_SitesIds { get; set; }
    }
}
