using System;
using System.Collections;

namespace EvroTec.Hurt.Helpers.ExtensionMethods
{
    public static class TypeListExtensions
    {
        /// <summary>
        /// Czy typ jest listą (implementuje <see cref="IList"/>, np. List&lt;T&gt;)
        /// </summary>
        public static bool IsList(this Type typ)
        {
            return typeof(IList).IsAssignableFrom(typ);
        }
    }
}
