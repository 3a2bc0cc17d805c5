/*
 * Declares the contract for point rules and their conditions. It reads active rules and
 * conditions, checks whether a document meets a rule's conditions for a requesting client, and
 * adds, updates and deletes rules and conditions.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Moduly;
using EvroTec.Hurt.Model.Moduly.RegulyPunktowe;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Modules
{
    public interface IRegulyPuntoweProvider
    {
        RegulaPunktowaBaza[] PobierzAktywneRegulyPunktowe();

        /// <summary>
        /// Active conditions come as lists keyed by int, while the full set below comes as arrays
        /// keyed by int.
        /// </summary>
        Dictionary<int, List<WarunekRegulyPunktowejBaza>> PobierzAktywneWarunkiPunktowe();

        Dictionary<int, WarunekRegulyPunktowejBaza[]> PobierzWszystkieWarunkiPunktowePoRegulaId();

        /// <summary>
        /// Takes the conditions of one rule as a list, matching the value type returned by
        /// PobierzAktywneWarunkiPunktowe.
        /// </summary>
        bool SpelnioneWarunki(DocumentDto document, List<WarunekRegulyPunktowejBaza> warunkiDlaReguly, ClientDto klientZadajacy);

        void UsunRegulyPunktowe(int[] ids);

        void UsunWarunkiPunktowe(int[] noweReguly);

        /// <summary>
        /// Returns an int for the added rule, and conditions are then added as a separate list.
        /// </summary>
        int DodajRegule(RegulaPunktowaBaza regulaPunktowaBaza);

        void DodajWarunki(List<WarunekRegulyPunktowejBaza> warunkiDoDodania);

        void AktualizujParametryRegulyPunktowej(RegulaPunktowaBaza regula);

        void AktualizujWarunekPunktowy(WarunekRegulyPunktowejBaza warunek);

        void SprawdzRegulyPunktowe();
    }
}
