/*
 * Declares an exception type that carries only a message and adds no fields of its own.
 */
using System;

namespace EvroTec.Hurt.Core.BLL.Exceptions
{
    /// <summary>
    /// Błąd obsługi koszyka
    /// </summary>
    public class ExceptionKoszykiDostep : Exception
    {
        public ExceptionKoszykiDostep(string message) : base(message)
        {
        }
    }
}
