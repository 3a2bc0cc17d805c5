/*
 * Validation exception with a fixed message: clients cannot be fetched unless a requesting client
 * is given.
 */
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client.Validation
{
    public class MissingRequestingClientException : ValidationBaseException
    {
        public MissingRequestingClientException()
            : base($"Nie można pobierać klientów bez podania klietan zadającego.")
        {
        }
    }
}
