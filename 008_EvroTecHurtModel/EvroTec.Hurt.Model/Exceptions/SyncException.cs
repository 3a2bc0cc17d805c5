/*
 * Exception whose message is optional and defaults to an empty string.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class SyncException : Exception
    {
        public SyncException(string message = "") : base(message)
        {
        }
    }
}
