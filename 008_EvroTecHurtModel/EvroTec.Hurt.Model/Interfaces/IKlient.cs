/*
 * Contract for a client account: identity, language, price level, warehouses, sub-account
 * settings, currency and limits. Role and Limity are the only settable properties; all other
 * properties are get-only. Two methods expose the main parent account and a light DTO for
 * providers.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces.Modele;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
        long Id { get; }

        int JezykId { get; }

        string Nazwa { get; }

        string Email { get; }

        /// <summary>
        /// Nullable, so a client may have no price level id.
        /// </summary>
        int? PoziomCenowyId { get; }

        string MagazynDomyslny { get; }

        string[] DostepneMagazyny { get; }

        /// <summary> Główne konto nadrzędne subkonta (dla konta głównego - ono samo). </summary>
        IKlient Subkonta_GlowneKontoNadrzedne();

        /// <summary> Miejsca kosztów dostępne dla subkonta (Id - nazwa). </summary>
        Dictionary<int, string> Subkonta_DostepneMiejscaKosztow { get; }
        HashSet<RoleType> Role { get; set; }

        /// <summary>
        /// Id and object forms of the parent client; the nullable id allows a client with no
        /// parent.
        /// </summary>
        long? KlientNadrzednyId { get; }

        IKlient KlientNadrzedny { get; }

        long Subkonta_GlowneKontoNadrzedneId { get; }

        int? Subkonto_SzablonLimitowId { get; }

        int? Subkonto_SzablonAkceptacjiPrzekrocznyLimitId { get; }

        int? Subkonto_SzablonAkceptacjiId { get; }

        /// <summary>
        /// An array, unlike the other single nullable Subkonto ids, so a sub-account can carry
        /// several MiejsceKosztow ids.
        /// </summary>
        int[] Subkonto_MiejsceKosztowId { get; }

        int? Subkonto_SubkontoGrupaId { get; }

        /// <summary>
        /// Settable, so callers can attach or replace limits after the client is built.
        /// </summary>
        ILimityKlienta Limity { get; set; }

        long WalutaId { get; }

        CurrencyDto WalutaKlienta { get; }

        /// <summary> Podstawowe dane klienta dla providerów. </summary>
        ClientLightDto GetClientLightDto();
    }
}
