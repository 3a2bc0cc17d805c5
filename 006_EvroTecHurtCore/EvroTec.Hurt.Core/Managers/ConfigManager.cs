/*
 * Maps configuration fields to settings by reflection. The
 * polaZKonfiguracjiKtoreMuszaMiecUstawienia property reads every property of ConfigBLL, keeps only
 * those with a FriendlyName attribute, and keys them by display name without regard to letter
 * case. Each value records only the property's type. The dictionary is built again on every read,
 * and ToDictionary throws if two display names differ only in case. The remaining IConfigManager
 * members are explicit implementations that throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.BLL;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Helpers;
using EvroTec.Hurt.Model.Helpers.Refleksja;
using EvroTec.Hurt.Model.DaneObiektuAdmina;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Managers
{
    /// <summary>
    /// Pola konfiguracji (ConfigBLL) zapisywane jako ustawienia: Symbol ustawienia = nazwa wyświetlana (FriendlyName) pola.
    /// </summary>
    public class ConfigManager : IConfigManager
    {
        /// <summary> Pola konfiguracji z nazwą wyświetlaną, po tej nazwie (bez rozróżniania wielkości liter), z typem ich wartości. </summary>
        public Dictionary<string, PoleObiektu_OpisZWartoscia> polaZKonfiguracjiKtoreMuszaMiecUstawienia => typeof(ConfigBLL)
            .PropertiesPobierzWszystkie()
            .Select(x => new PoleObiektu_Opis(x.Value))
            .Where(x => x.AtrybutFriendlyName != null)
            .ToDictionary(x => x.NazwaWyswietlana, x => new PoleObiektu_OpisZWartoscia { TypPrzechowywanejWartosci = x.Property.PropertyType }, StringComparer.OrdinalIgnoreCase);

        #region Niewołane przez zadania tego wydania

        /// <summary>
        /// Explicit implementations, so these members can be reached only through an IConfigManager
        /// reference; each one throws NotSupportedException.
        /// </summary>
        void IConfigManager.SprawdzIZalozBrakujaceUstawieniaWBazie() => throw new NotSupportedException();
        void IConfigManager.RefreshConfiguration() => throw new NotSupportedException();
        void IConfigManager.Binding_OdswiezKonfiguracjePoUpdateUstawien(IList<Ustawienie> obj, IKlient klientZadajacy) => throw new NotSupportedException();
        void IConfigManager.BindPrzedUpdateUstawienia(IList<Ustawienie> wszystkieUstawieniaWBazie, IList<Ustawienie> noweUstawienia) => throw new NotSupportedException();
        IList<Ustawienie> IConfigManager.BindingPoSelectUstawienia_UzupelnijUstawienia(int jezykId, IKlient zadajacy, IList<Ustawienie> listaUstawien, object parametryDoSelecta) => throw new NotSupportedException();

        #endregion
    }
}
