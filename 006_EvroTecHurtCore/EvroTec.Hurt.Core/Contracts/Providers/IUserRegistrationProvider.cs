/*
 * Declares validation of a FormularzRejestracyjny request and saving of a Rejestracja.
 */
#region

using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Web.FormularzeSystemowe;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IUserRegistrationProvider
{
    /// <summary>
    /// The caller supplies the hidden, required and already-uploaded field arrays. Besides the
    /// bool, the form to add and an error string come back through out.
    /// </summary>
    bool ValidateRegisterForm(int languageId, FormularzRejestracyjny registrationFormRequest, PoleFormularzaRejestracyjnego[] hiddenFields, PoleFormularzaRejestracyjnego[] requiredFields, PoleFormularzaRejestracyjnego[] fieldsWithAttachmentsUploaded,
        out FormularzRejestracyjny registerFormToAdd, out string error);

    void Save(Rejestracja registration);
}
