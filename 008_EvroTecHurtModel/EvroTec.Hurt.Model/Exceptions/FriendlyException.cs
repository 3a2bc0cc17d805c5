/*
 * Exception type that only passes its message to the base Exception constructor.
 */
using System;

namespace EvroTec.Hurt.Model.Exceptions
{
    public class FriendlyException : Exception
    {
        public FriendlyException(string message) : base(message)
        {

        }
    }
}
