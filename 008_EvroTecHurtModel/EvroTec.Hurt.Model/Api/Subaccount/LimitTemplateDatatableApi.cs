/*
 * Describes one row of the limit templates data table, with each property labelled for display by
 * FriendlyName. The row builds on DatatableBaseApiModel.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using System;

namespace EvroTec.Hurt.Model.Api.Subaccount
{
    public class LimitTemplateDatatableApi : DatatableBaseApiModel
    {
        [FriendlyName("Nazwa")]
        public string Name { get; set; }

        [FriendlyName("Kwota limitu")]
        public decimal? Value { get; set; }

        /// <summary>
        /// Duration is a plain int, so it is never null, unlike Value and StartDate.
        /// </summary>
        [FriendlyName("Czas obowiązywania limitów")]
        public int Duration { get; set; }

        [FriendlyName("Od kiedy ma być liczony limit")]
        public DateTime? StartDate { get; set; }

        [FriendlyName("Autor")]
        public string Author { get; set; }

        /// <summary>
        /// Both limit bases, from value and from documents, are held as strings, not as numbers or
        /// enums.
        /// </summary>
        [FriendlyName("Od jakiej kwoty mają być liczone limity")]
        public string LimitFromValue { get; set; }

        [FriendlyName("Od jakich dokumentów mają być liczone limity")]
        public string LimitFromDocuments { get; set; }
    }
}
