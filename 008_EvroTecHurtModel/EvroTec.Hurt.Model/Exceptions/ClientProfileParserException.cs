/*
 * Exception type that adds nothing and forwards its message to Exception unchanged.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class ClientProfileParserException : Exception
    {
        public ClientProfileParserException(string message)
            : base(message)
        {
        }
    }
}
