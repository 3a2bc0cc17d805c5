/*
 * Exception that adds nothing beyond passing its message to the base class.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Subaccount
{
    public class SubaccountException : Exception
    {
        public SubaccountException(string message)
            : base(message)
        {
        }
    }
}
