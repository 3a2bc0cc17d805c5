/*
 * Maps an ERP payment method, identified by a long Id, to the name shown on the B2B side. The
 * three admin-visibility flags on each property control where each value appears in the admin UI.
 * The Id and the ERP name share the same flag pattern, and the B2B name has every flag set to
 * true.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;
using ServiceStack.DesignPatterns.Model;

namespace EvroTec.Hurt.Model
{
    public class SposobPlatnosciErp : IHasLongId
    {
        [FriendlyName("Id sposobu płatności")]
        [EvroTec.Hurt.Model.AtrybutyKlas.Admin.WidoczneListaAdmin(true, true, false, false, true)]
        public long Id { get; set; }

        [FriendlyName("Nazwa płatności ERP")]
        [EvroTec.Hurt.Model.AtrybutyKlas.Admin.WidoczneListaAdmin(true, true, false, false, true)]
        public string NazwaPlatnosciErp { get; set; }

        /// <summary>
        /// This name differs from the ERP name only in the third and fourth visibility flags, which
        /// are true here.
        /// </summary>
        [FriendlyName("Nazwa płatności B2B")]
        [EvroTec.Hurt.Model.AtrybutyKlas.Admin.WidoczneListaAdmin(true, true, true, true, true)]
        public string NazwaPlatnosciB2B { get; set; }

        public SposobPlatnosciErp()
        {

        }
        public SposobPlatnosciErp(long id, string nazwaErp, string nazwaB2b)
        {
            this.Id = id;
            this.NazwaPlatnosciErp = nazwaErp;
            this.NazwaPlatnosciB2B = nazwaB2b;
        }

        /// <summary>
        /// Text conversion returns only the B2B name, so it yields null when that name was never
        /// set.
        /// </summary>
        public override string ToString() => NazwaPlatnosciB2B;
    }
}
