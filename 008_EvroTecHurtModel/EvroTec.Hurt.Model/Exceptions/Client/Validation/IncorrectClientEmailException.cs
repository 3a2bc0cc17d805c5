/*
 * Validation exception whose message carries both the rejected email and the client id, so either
 * one can be read from the text.
 */
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client.Validation
{
    public class IncorrectClientEmailException : ValidationBaseException
    {
        public IncorrectClientEmailException(long clientId, string clientEmail)
            : base($"Niepoprawny email: {clientEmail} dla klienta o id: {clientId}")
        {
        }
    }
}
