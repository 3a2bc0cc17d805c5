/*
 * Keeps RegulaPunktowaBaza rules in the RegulaPunktowa table and WarunekRegulyPunktowejBaza
 * conditions in WarunekRegulyPunktowej, each through a TabelaObiektowModulow over one
 * IQueryWrapper. It follows the same pattern as RegulyKoszykaProvider: a rule is added to obtain
 * its Id, conditions carrying that Id as RegulaId are added next, and rows are deleted by Id
 * arrays. The remaining IRegulyPuntoweProvider members, parameter updates included, throw
 * NotSupportedException.
 */
using EvroTec.Hurt.Core.Contracts.Modules;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Moduly.RegulyPunktowe;
using EvroTec.Hurt.Model.Moduly;
using System.Collections.Generic;
using System;

namespace EvroTec.Hurt.Core.Modules
{
    /// <summary>
    /// Reguły punktowe (RegulaPunktowa) i ich warunki (WarunekRegulyPunktowej); s61_010 przenosi je tam z Zadanie.
    /// </summary>
    public class RegulyPuntoweProvider : IRegulyPuntoweProvider
    {
        private readonly TabelaObiektowModulow reguly;
        private readonly TabelaObiektowModulow warunki;

        public RegulyPuntoweProvider(IQueryWrapper baza)
        {
            reguly = new TabelaObiektowModulow(baza, "RegulaPunktowa");
            warunki = new TabelaObiektowModulow(baza, "WarunekRegulyPunktowej");
        }

        public int DodajRegule(RegulaPunktowaBaza regulaPunktowaBaza)
        {
            // Returns the Id from Dodaj (MAX(Id)+1, or 1 on an empty table) and writes it back to
            // regulaPunktowaBaza.Id; rule rows are stored with a NULL RegulaId.
            return regulaPunktowaBaza.Id = reguly.Dodaj(regulaPunktowaBaza, regulaPunktowaBaza.TypReguly, regulaPunktowaBaza.KolejnoscReguly,
                regulaPunktowaBaza.Komentarz, regulaPunktowaBaza.Aktywny);
        }

        public void DodajWarunki(List<WarunekRegulyPunktowejBaza> warunkiDoDodania)
        {
            // Conditions are inserted in list order and each receives the next Id in turn; the
            // RegulaId column is copied from w.RegulaId without any check.
            foreach (var w in warunkiDoDodania)
            {
                w.Id = warunki.Dodaj(w, w.TypWarunku, w.KolejnoscWarunku, w.Komentarz, w.Aktywny, w.RegulaId);
            }
        }

        public void UsunRegulyPunktowe(int[] ids) => reguly.Usun(ids);

        /// <summary>
        /// Removes condition rows whose own Id is listed; an empty array turns into IN (0) and
        /// deletes nothing Dodaj created.
        /// </summary>
        public void UsunWarunkiPunktowe(int[] noweReguly) => warunki.Usun(noweReguly);

        #region Niewołane przez zadania tego wydania

        RegulaPunktowaBaza[] IRegulyPuntoweProvider.PobierzAktywneRegulyPunktowe() => throw new NotSupportedException();
        Dictionary<int, List<WarunekRegulyPunktowejBaza>> IRegulyPuntoweProvider.PobierzAktywneWarunkiPunktowe() => throw new NotSupportedException();
        Dictionary<int, WarunekRegulyPunktowejBaza[]> IRegulyPuntoweProvider.PobierzWszystkieWarunkiPunktowePoRegulaId() => throw new NotSupportedException();
        bool IRegulyPuntoweProvider.SpelnioneWarunki(DocumentDto document, List<WarunekRegulyPunktowejBaza> warunkiDlaReguly, ClientDto klientZadajacy) => throw new NotSupportedException();
        void IRegulyPuntoweProvider.AktualizujParametryRegulyPunktowej(RegulaPunktowaBaza regula) => throw new NotSupportedException();
        void IRegulyPuntoweProvider.AktualizujWarunekPunktowy(WarunekRegulyPunktowejBaza warunek) => throw new NotSupportedException();
        void IRegulyPuntoweProvider.SprawdzRegulyPunktowe() => throw new NotSupportedException();

        #endregion
    }
}
