/*
 * Cell pairing a client's id and name with an organisation id and name. OrganisationId is
 * nullable, which allows a row with no organisation.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Extensions;

namespace EvroTec.Hurt.Model.Web.AdminBeta.ObjectTable
{
    public class AdminBetaObjectTableClientDisplayCell
    {
        public long ClientId { get; set; }
        public string ClientName { get; set; }

        public long? OrganisationId { get; set; }
        public string OrganisationName { get; set; }
    }
}
