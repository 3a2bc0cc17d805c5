/*
 * Validation exception whose Polish message names the duplicated email passed in; because the
 * email is appended by concatenation, a null email adds nothing.
 */
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client.Validation
{
    public class DuplicateClientEmailException : ValidationBaseException
    {
        public DuplicateClientEmailException(string duplicatedEmail)
            : base("Próba dodania klienta o zdublowanym adresie email: " + duplicatedEmail)
        {
        }
    }
}
