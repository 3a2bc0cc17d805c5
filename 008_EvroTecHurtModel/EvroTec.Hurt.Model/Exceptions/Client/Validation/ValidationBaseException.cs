/*
 * Abstract base for the client validation exceptions; it only passes its message on to Exception.
 */
using System;
using System.Security.Permissions;

namespace EvroTec.Hurt.Model.Exceptions.Client.Validation
{
    public abstract class ValidationBaseException : System.Exception
    {
        public ValidationBaseException(string messgae) : base(messgae)
        {

        }
    }
}
