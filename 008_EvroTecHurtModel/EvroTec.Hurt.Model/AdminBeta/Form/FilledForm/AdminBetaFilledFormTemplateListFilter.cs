/*
 * Holds the filter for listing the filled forms of one template, together with paging state.
 * Unlike the admin table filters, it has no base class. Its inputs are marked Niewymagane, and its
 * dictionary-editor inputs name no API path.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.AdminBeta.Form.FilledForm
{
    public class AdminBetaFilledFormTemplateListFilter
    {
        [Niewymagane]
        [FriendlyName("Autor")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        public long[] AuthorIds { get; set; }

        [Niewymagane]
        [FriendlyName("Status")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        public long? StatusId { get; set; }

        [Niewymagane]
        [FriendlyName("Pracownik przypisany")]
        [WymuszonyTypEdytora(TypEdytora.PoleZeSlownikiem)]
        public long? AssignedEmployeeId { get; set; }

        [Niewymagane]
        [FriendlyName("Tytuł")]
        [WymuszonyTypEdytora(TypEdytora.PoleTekstowe)]
        public string Title { get; set; }

        [Niewymagane]
        [FriendlyName("Data dodania")]
        [WymuszonyTypEdytora(TypEdytora.DateRange)]
        public string Created { get; set; }

        [Niewymagane]
        [FriendlyName("Archiwalne")]
        [WymuszonyTypEdytora(TypEdytora.PoleBool)]
        public bool? Archive { get; set; }

        /// <summary>
        /// The template whose filled forms are listed. Like CurrentPage and FieldFilterValues, it
        /// has no editor attributes.
        /// </summary>
        public long FormTemplateId { get; set; }

        public int CurrentPage { get; set; }

        /// <summary>
        /// Maps a long key to a string filter value.
        /// </summary>
        public Dictionary<long, string> FieldFilterValues { get; set; }
    }
}
