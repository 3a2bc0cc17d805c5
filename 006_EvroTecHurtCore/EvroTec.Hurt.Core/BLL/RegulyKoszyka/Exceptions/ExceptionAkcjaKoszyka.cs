/*
 * Exception for cart-rule actions that keeps the RegulaKoszyka passed to it, so a handler can read
 * which rule the error belongs to.
 */
using System;

namespace EvroTec.Hurt.Core.BLL.RegulyKoszyka.Exceptions
{
    public class ExceptionAkcjaKoszyka : Exception
    {
        public KlasyBazowe.RegulaKoszyka RegulaKoszyka { get;}



        /// <summary>
        /// Chains to the three-argument constructor with no inner exception.
        /// </summary>
        public ExceptionAkcjaKoszyka(string message, KlasyBazowe.RegulaKoszyka regulaKoszyka) : this(message, regulaKoszyka, null)
        {
            
        }

        public ExceptionAkcjaKoszyka(string message, KlasyBazowe.RegulaKoszyka regulaKoszyka, Exception inner) : base(message, inner)
        {
            this.RegulaKoszyka = regulaKoszyka;
        }
    }
}
