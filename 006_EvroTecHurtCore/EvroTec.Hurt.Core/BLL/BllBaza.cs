using System;

namespace EvroTec.Hurt.Core.BLL
{
    /// <summary>
    /// Jedna instancja klasy T na proces, tworzona przy pierwszym odwołaniu.
    /// </summary>
    public class BllBaza<T> where T : class, new()
    {
        private static readonly Lazy<T> instancja = new Lazy<T>(() => new T());

        public static T PobierzInstancje => instancja.Value;
    }
}
