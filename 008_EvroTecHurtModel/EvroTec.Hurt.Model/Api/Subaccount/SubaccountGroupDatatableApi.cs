/*
 * Describes one row of the subaccount groups data table; the limit template, acceptance template,
 * author and cost place are given as strings rather than IDs.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Api.Subaccount
{
    public class SubaccountGroupDatatableApi : DatatableBaseApiModel
    {
        [FriendlyName("Nazwa")]
        public string Name { get; set; }

        [FriendlyName("Szablon limitów")]
        public string LimitTemplate { get; set; }

        [FriendlyName("Szablon akceptacji")]
        public string AcceptanceTemplate { get; set; }

        [FriendlyName("Autor")]
        public string Author { get; set; }

        [FriendlyName("Miejsce kosztów")]
        public string CostPlace { get; set; }
    }
}
