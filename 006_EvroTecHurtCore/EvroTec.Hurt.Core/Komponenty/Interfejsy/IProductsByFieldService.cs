/*
 * Indexes a list of products by the value of the property named by propertyName. An optional
 * Func<T, T> takes that value and returns the one used as the key.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Grupowanie i indeksowanie produktów po wartości wybranego pola
    /// </summary>
    public interface IProductsByFieldService
    {
        /// <summary>
        /// Maps each property value to a product Id.
        /// </summary>
        Dictionary<T, long> GetProductsPropertyWithIds<T>(List<Produkt> products, string propertyName, Func<T, T> functionToRunOnProperyValue = null);

        /// <summary>
        /// Groups products, so one value can hold several products.
        /// </summary>
        Dictionary<T, List<Produkt>> GetProductsByField<T>(List<Produkt> products, string propertyName, Func<T, T> functionToRunOnProperyValue = null);

        /// <summary>
        /// Keeps a single product for each value.
        /// </summary>
        Dictionary<T, Produkt> GetProductByFieldCollection<T>(List<Produkt> products, string propertyName, Func<T, T> functionToRunOnProperyValue = null);
    }
}
