/*
 * Lightweight client record with identity, contact, currency, role, supervisor and parent links,
 * address defaults, document visibility and ordering flags. Its one piece of logic answers role
 * checks. HasRoles expands the stored Role into the set of roles it implies through
 * GetEffectiveRoles, then reports whether any requested role is in that set. As a result, higher
 * roles pass checks made for lower ones.
 */
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Client
{
    public class ClientLightDto
    {

        public long Id { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }
        public string? TaxNumber { get; set; }
        public string? Phone { get; set; }
        public string? Email { get; set; }

        public int? PhotoId { get; set; }
        public bool Active { get; set; }
        public long CurrencyId { get; set; }

        [Obsolete("Do wywalenia do OSOBNEGO OBIEKTU SUBkONTOWEGO - Jan")]
        public int? SubaccountLimitTemplateId { get; set; }

        [Obsolete("Do wywalenia do OSOBNEGO OBIEKTU SUBkONTOWEGO - Jan")]
        public bool SubaccountHasAccessToParentDocuments { get; set; }

        public RoleType? Role { get; set; }
        public long? SupervisorId { get; set; }
        public long? SecondSupervisorId { get; set; }
        public long? RepresentativeId { get; set; }
        public long? ParentClientId { get; set; }
        public long? OrganisationId { get; set; }
        public int LanguageId { get; set; }
        public bool IsAdmin { get; set; }
        public bool IsLoggedIn { get; set; }

        [Obsolete("DO WYWALENIA Z TEGO OBIEKTU")]
        public bool SeesEveryone { get; set; }
        public bool AdministratorOfSubaccounts { get; set; }
        public RodzajDokumentu[]? VisibleDocuments { get; set; }
        public int? MaxHourlyApiCallLimit { get; set; }
        public bool SeesThePoints { get; set; }
        public DateTime? PointsStartDate { get; set; }
        public long? PrimaryAddressId { get; set; }
        public long? DefaultAddressId { get; set; }
        public bool AddressSelectionLock { get; set; }
        public bool ExportClient { get; set; }
        public bool EuClient { get; set; }
        public string[]? AvailableWarehouse { get; set; }
        public bool OrderBlocking { get; set; }

        public bool HasRoles(params RoleType[] roles)
        {
            // An argument that IsNullOrEmpty flags returns false before any role lookup, so a call
            // with no roles never succeeds.
            if (roles.IsNullOrEmpty())
            {
                return false;
            }

            // A null Role becomes RoleType's zero value. Unless that value is one of the four
            // cases in GetEffectiveRoles, the set comes back empty and every check fails.
            var effectiveRoles = GetEffectiveRoles(Role ?? 0);
            return roles.Any(r => effectiveRoles.Contains(r));
        }

        /// <summary>
        /// Builds the implied-role list by falling through the cases with goto: SuperAdministrator
        /// yields all four roles, Administrator three, Pracownik two, Klient one, and any other
        /// value none. Example: with Role = Administrator the list is Administrator, Pracownik,
        /// Klient, so HasRoles(Pracownik) is true and HasRoles(SuperAdministrator) is false.
        /// </summary>
        private List<RoleType> GetEffectiveRoles(RoleType role)
        {
            var effectiveRoles = new List<RoleType>();

            switch (role)
            {
                case RoleType.SuperAdministrator:
                    effectiveRoles.Add(RoleType.SuperAdministrator);
                    goto case RoleType.Administrator;
                case RoleType.Administrator:
                    effectiveRoles.Add(RoleType.Administrator);
                    goto case RoleType.Pracownik;
                case RoleType.Pracownik:
                    effectiveRoles.Add(RoleType.Pracownik);
                    goto case RoleType.Klient;
                case RoleType.Klient:
                    effectiveRoles.Add(RoleType.Klient);
                    break;
            }

            return effectiveRoles;
        }
    }
}
