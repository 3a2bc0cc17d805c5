/*
 * Indexes a list of Produkt by the value of one property named at runtime. The three public
 * methods share validation, a reflection lookup and key extraction, and differ only in how equal
 * keys are handled. Two keep the first product seen and log later duplicates as errors. One groups
 * every product under its key. An optional function can normalise each key before it is used.
 */
using log4net;
using EvroTec.Hurt.Core.Komponenty.Interfejsy;
using EvroTec.Hurt.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace EvroTec.Hurt.Core.Komponenty.Implementacje
{
    public class ProductsByFieldService : IProductsByFieldService
    {
        private readonly ILog Log;

        public ProductsByFieldService(ILog logger)
        {
            Log = logger;
        }

        /// <summary>
        /// Example: products Id 1 Kod "ab" and Id 2 Kod "AB", with propertyName "Kod" and a ToUpper
        /// function, both give key "AB". The result is {"AB": 1}, and product 2 is logged and
        /// skipped.
        /// </summary>
        public Dictionary<T, long> GetProductsPropertyWithIds<T>(List<Produkt> products, string propertyName,
            Func<T, T> functionToRunOnProperyValue = null)
        {
            ThrowIfInvalidData(products, propertyName);
            var productProperty = GetProductProperty(propertyName);
            var collection = new Dictionary<T, long>();
            foreach (var product in products)
            {
                var collectionKey = GetCollectionKey(product, productProperty, propertyName, functionToRunOnProperyValue);
                if (collectionKey is null)
                    continue;

                if (!collection.TryGetValue(collectionKey, out var productId))
                    collection.Add(collectionKey, product.Id);
                else
                    Log.Error($@"Field: {propertyName} of produkt:{product.Kod}[{product.Id}] has value: {collectionKey}
                        same as product with Id: {collection[collectionKey]}. This product will be skipped.");
            }
            return collection;
        }

        /// <summary>
        /// Never drops duplicates. Each key's list keeps products in input order.
        /// </summary>
        public Dictionary<T, List<Produkt>> GetProductsByField<T>(List<Produkt> products, string propertyName, Func<T, T> functionToRunOnProperyValue = null)
        {
            ThrowIfInvalidData(products, propertyName);
            var productProperty = GetProductProperty(propertyName);
            var collection = new Dictionary<T, List<Produkt>>();
            foreach (var product in products)
            {
                var collectionKey = GetCollectionKey(product, productProperty, propertyName, functionToRunOnProperyValue);
                if (collectionKey is null)
                    continue;
                if (!collection.TryGetValue(collectionKey, out var list))
                {
                    list = new List<Produkt>();
                    collection.Add(collectionKey, list);
                }
                list.Add(product);
            }
            return collection;
        }

        /// <summary>
        /// Same first-wins rule as GetProductsPropertyWithIds, but maps each key to the product
        /// itself.
        /// </summary>
        public Dictionary<T, Produkt> GetProductByFieldCollection<T>(List<Produkt> products, string propertyName, Func<T, T> functionToRunOnProperyValue = null)
        {
            ThrowIfInvalidData(products, propertyName);
            var productProperty = GetProductProperty(propertyName);
            var collection = new Dictionary<T, Produkt>();
            foreach (var product in products)
            {
                var collectionKey = GetCollectionKey(product, productProperty, propertyName, functionToRunOnProperyValue);
                if (collectionKey is null)
                    continue;

                if (!collection.TryGetValue(collectionKey, out _))
                    collection.Add(collectionKey, product);
                else
                    Log.Error($@"Field: {propertyName} of produkt:{product.Kod}[{product.Id}] has value: {collectionKey}
                        same as product with Id: {collection[collectionKey].Id}. This product will be skipped.");
            }
            return collection;
        }

        /// <summary>
        /// An empty property name or a null or empty list throws, so an empty input never yields an
        /// empty dictionary.
        /// </summary>
        private void ThrowIfInvalidData(List<Produkt> products, string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("Property name can not be empty");
            if (products is null || !products.Any())
                throw new ArgumentNullException("Product collection can not be empty");
        }

        private PropertyInfo GetProductProperty(string propertyName)
        {
            // Uses a case-sensitive, public-only lookup, so "kod" does not find Kod.
            var prop = typeof(Produkt).GetProperty(propertyName);
            if (prop == null)
            {
                throw new NullReferenceException("Property with name: " + propertyName + " does not exist.");
            }

            return prop;
        }

        private T GetCollectionKey<T>(Produkt product, PropertyInfo property, string propertyName, Func<T, T> functionToRunOnProperyValue)
        {
            // Converts the property value to T, so an int 5 read with T string becomes "5". A null
            // value gives null for reference-type T; for value-type T, Convert.ChangeType throws
            // instead.
            var value = (T)Convert.ChangeType(property.GetValue(product), typeof(T));
            if (value == null)
            {
                Log.Debug($@"Property:{propertyName} does not have a value, products will be skipped. ProductId:{product.Id} ProductCode: {product.Kod}");
            }
            else if (functionToRunOnProperyValue != null)
            {
                // The function runs only on non-null values. If it returns null, the callers skip
                // that product.
                value = functionToRunOnProperyValue.Invoke(value);
            }
            return value;
        }
    }
}
