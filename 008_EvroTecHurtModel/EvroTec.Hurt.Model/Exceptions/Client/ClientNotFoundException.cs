/*
 * Exception with a Polish message that reports no client was found and includes the given client
 * id in the text.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client
{
    public class ClientNotFoundException : Exception
    {
        public ClientNotFoundException(long clientId)
            : base($"Nie znaleziono klienta o id: {clientId}")
        {
        }
    }
}
