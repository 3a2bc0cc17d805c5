/*
 * Exception that carries the basket rule condition behind the error, so handlers can read which
 * WarunekRegulyKoszyka failed. The two-argument constructor passes a null inner exception.
 */
using System;
using EvroTec.Hurt.Core.BLL.WarunekKoszyka.KlasyBazowa;

namespace EvroTec.Hurt.Core.BLL.WarunekKoszyka.Exceptions;

public class ExceptionWarunekKoszyka : Exception
{
    public WarunekRegulyKoszyka WarunekKoszyka { get; }

    public ExceptionWarunekKoszyka(string message, WarunekRegulyKoszyka warunekKoszyka)
        : this(message, warunekKoszyka, null)
    {
    }

    public ExceptionWarunekKoszyka(string message, WarunekRegulyKoszyka warunekKoszyka, Exception inner)
        : base(message, inner)
    {
        this.WarunekKoszyka = warunekKoszyka;
    }
}
