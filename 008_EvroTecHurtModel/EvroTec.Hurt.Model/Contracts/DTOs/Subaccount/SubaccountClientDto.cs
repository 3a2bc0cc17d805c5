/*
 * Describes a subaccount under a parent client: contact data, an active flag, a default address
 * and a lock on choosing delivery addresses. It also holds administrator and access flags, visible
 * document types, allowed IP addresses and an optional group.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Subaccount
{
    public class SubaccountClientDto
    {
        public long Id { get; set; }
        public long ParentClientId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public bool Active { get; set; }
        public long? DefaultAddressId { get; set; }
        public bool DeliveryAddressSelectLock { get; set; }
        public bool SubaccountAdministrator { get; set; }
        public bool HasAccessToFullOffer { get; set; }
        public bool HasAccessToParentClientDocuments { get; set; }
        public RodzajDokumentu[] VisibleDocumentTypes { get; set; }
        public string AllowedIpAddresses { get; set; }
        public int? SubaccountGroupId { get; set; }

        /// <summary>
        /// All four ids are optional; the last one points to the acceptance template used when a
        /// limit is exceeded.
        /// </summary>
        public int? LimitTemplateId { get; set; }
        public int? CostCenterId { get; set; }
        public int? AcceptanceTemplateId { get; set; }
        public int? ExceededLimitAcceptanceTemplateId { get; set; }
    }
}
