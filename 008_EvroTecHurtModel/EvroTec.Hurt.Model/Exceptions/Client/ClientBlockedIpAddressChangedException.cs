/*
 * Exception with a fixed Polish message for the user, saying the account is blocked after an IP
 * address change and that an unblocking email was sent.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client
{
    public class ClientBlockedIpAddressChangedException : Exception
    {
        public ClientBlockedIpAddressChangedException()
            : base("Nasz system bezpieczeństwa blokuje twoje konto z powodu zmiany w adresie IP. Wysłaliśmy do Ciebie maila z instrukcją odblokowania konta - prosimy sprawdź swoją skrzynkę pocztową.")
        {
        }
    }
}
