/*
 * Declares storage of client profile settings: create, update, delete and filtered reads of
 * ClientProfileDto records. It also covers typed get, add and delete of setting values, looked up
 * by requesting client, setting type and optional additional data, with optional cookie handling.
 */
using EvroTec.Hurt.Core.Maile.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.ClientProfile;
using EvroTec.Hurt.Model.Enums;
using System;
using EvroTec.Hurt.Core.Contracts.Filters.ClientProfile;

namespace EvroTec.Hurt.Core.Contracts.Providers.ClientProfile
{
    public interface IClientProfileProvider
    {
        void Create(ClientProfileDto clientProfile);
        void Update(ClientProfileDto clientProfile, ClientLightDto requestingClient, bool checkIfExist = true);
        void Update(long id, string value, ClientLightDto requestingClient);
        /// <summary>
        /// throwExceptionIfDoesNotExist defaults to true here but to false in
        /// GetSingleAndThrowExceptionIfDoesNotExist, so a caller moving between the two must not
        /// assume the same default.
        /// </summary>
        void Delete(long id, ClientLightDto requestingClient, bool throwExceptionIfDoesNotExist = true);
        void CreateSystemClientProfiles(ISzablonMailaBaza[] notifications);
        void DeleteInvalidClientProfiles();
        ClientProfileDto GetSingleAndThrowExceptionIfDoesNotExist(long id, ClientLightDto requestingClient, bool throwExceptionIfDoesNotExist = false);
        ClientProfileDto[] GetFilteredWithoutClientValidation(Action<IFilterProfilKlientaDb> filters);
        /// <summary>
        /// GetValue, DeleteValue and AddValue share the same key triple: requesting client, setting
        /// type and optional additional data. The string overload of AddValue takes the setting
        /// type by name instead of by enum.
        /// </summary>
        T GetValue<T>(ClientLightDto requestingClient, TypUstawieniaKlienta type, string additionalData = null, bool getFromCookies = false);
        T GetDefaultValue<T>(TypUstawieniaKlienta type, AccesLevel access, string additional = null);
        void DeleteValue(ClientLightDto requestingClient, TypUstawieniaKlienta type, string additionalData = null, bool resetCookie = false);
        void AddValue<T>(ClientLightDto requestingClient, TypUstawieniaKlienta type, T value, string additionalData = null, bool setCookie = false);
        void AddValue(ClientLightDto requestingClient, string typeName, string value, string additionalData = null, bool setCookie = false);
        long GenerateId(ClientProfileDto clientProfile);
        ClientProfileDto GenerateNewClientProfile(long? clientId, AccesLevel access, TypUstawieniaKlienta type, string additionalData = null, object objectValue = null);

    }
}
