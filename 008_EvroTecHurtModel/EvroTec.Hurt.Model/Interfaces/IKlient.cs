using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Interfaces.Modele;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
        long Id { get; }

        int JezykId { get; }

        HashSet<RoleType> Role { get; set; }

        long? KlientNadrzednyId { get; }

        IKlient KlientNadrzedny { get; }

        long Subkonta_GlowneKontoNadrzedneId { get; }

        IKlient Subkonta_GlowneKontoNadrzedne();

        int? Subkonto_SzablonLimitowId { get; }

        int? Subkonto_SzablonAkceptacjiPrzekrocznyLimitId { get; }

        int? Subkonto_SzablonAkceptacjiId { get; }

        int[] Subkonto_MiejsceKosztowId { get; }

        int? Subkonto_SubkontoGrupaId { get; }

        ILimityKlienta Limity { get; set; }

        long WalutaId { get; }

        /// <summary> Podstawowe dane klienta dla providerów. </summary>
        ClientLightDto GetClientLightDto();
    }
}
