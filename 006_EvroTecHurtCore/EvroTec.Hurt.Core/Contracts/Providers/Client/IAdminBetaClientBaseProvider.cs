/*
 * Declares admin-side operations on one client account, given an IEvrotecHelper: setting a given
 * temporary password and validating before logging in as that client.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.Contracts.Providers.Client
{
    public interface IAdminBetaClientBaseProvider
    {
        void ResetClientPassword(long clientId, string temporaryPassword, IEvrotecHelper evrotecHelper);
        /// <summary>
        /// Returns the language of the client to log in as through the out parameter.
        /// </summary>
        void ValidateBeforeLoggingInAsClient(long id, IEvrotecHelper evrotecHelper, out LanguageDto languageOfUserToLogin);
    }
}
