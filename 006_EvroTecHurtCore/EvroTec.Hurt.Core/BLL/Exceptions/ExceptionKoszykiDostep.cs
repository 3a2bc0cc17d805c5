using System;

namespace EvroTec.Hurt.Core.BLL.Exceptions
{
    /// <summary>
    /// Błąd logiki koszyków (KoszykiDostep).
    /// </summary>
    public class ExceptionKoszykiDostep : Exception
    {
        public ExceptionKoszykiDostep(string wiadomosc) : base(wiadomosc)
        {
        }
    }
}
