/*
 * Declares the client registration form contract: reading, validating, creating and deleting
 * registrations, handling uploaded attachments, translating form field names per language id, and
 * listing or checking pending registrations.
 */
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Contracts.DTOs.File;
using EvroTec.Hurt.Model.Enums;
using System.Collections.Generic;
using System.IO;

namespace EvroTec.Hurt.Core.Contracts.Providers.ClientRegistration
{
    public interface IClientRegistrationProvider
    {
        ClientRegistrationDto GetClientRegistration(int id, int languageId);

        void DeleteClientRegistration(int id);

        ClientRegistrationDto[] GetPendingClientRegistrations();
        /// <summary>
        /// Aktualizuje DTO do wartosci z ERP. Zwykle wysywane kiedy nastapi blad przy eksporcie.
        /// </summary>
        void UpdateClientRegistrationFromSync(ClientRegistrationDto clientRegistrationDto);

        /// <summary>
        /// Turns a raw upload for one form field, given as a stream with its declared content
        /// length and file name, into a FileToUploadDto. That is the value type of the
        /// field-to-file dictionary that CreateClientRegistration takes.
        /// </summary>
        FileToUploadDto ReturnValidClientRegistrationFileToUpload(int languageId, ClientRegistrationFormControlField field,
            Stream inputStream, int contentLength, string fileName);

        /// <summary>
        /// Validation receives three separate field arrays: hidden fields, required fields and
        /// fields that already have attachments uploaded.
        /// </summary>
        void ValidateClientRegistrationForm(int languageId, ClientRegistrationDto clientRegistrationDto, ClientRegistrationFormControlField[] hiddenFields,
            ClientRegistrationFormControlField[] requiredFields, ClientRegistrationFormControlField[] fieldsWithAttachmentsUploaded);

        /// <summary>
        /// exportImmedietly is a required argument with no default, so every caller must choose it
        /// explicitly.
        /// </summary>
        int CreateClientRegistration(ClientRegistrationDto clientRegistrationDto, Dictionary<ClientRegistrationFormControlField, FileToUploadDto> fieldsWithAttachmentsUploaded, bool exportImmedietly);

        string GetClientRegistrationFormFieldTranslatedFriendlyName(int languageId, string fieldName);

        string GetClientRegistrationFormFieldTranslatedFriendlyNameByEnum(int languageId, ClientRegistrationFormControlField field);

        int UploadClientRegistrationAttachment(FileToUploadDto fileToUpload, int clientRegistrationId);

        Dictionary<ClientRegistrationFormControlField, string> GetClientRegistrationFormControlFieldsEnumValues(int languageId);

        bool DoesNewRegistrationsToSyncExists();
    }
}
