/*
 * Validation exception for an active client that has no email address; the message carries the
 * client id.
 */
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client.Validation
{
    public class EmptyClientEmailException : ValidationBaseException
    {
        public EmptyClientEmailException(long clientId)
            : base($"Próba dodania aktywnego klienta o id: {clientId} który niema uzupełnionego adresy email.")
        {
        }
    }
}
