/*
 * Checks a Produkt and throws a typed exception for the first rule it breaks: null product,
 * missing name, then a name longer than 2000 characters.
 */
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Exceptions;
using System;

namespace EvroTec.Hurt.Helpers
{
    /// <summary>
    /// Klasa pomocnicza dla PRODUKTU
    /// </summary>
    [Obsolete("Nie korzystać, do zaorania po przeniesieniu produktu na nowy obiekt - docelowo walidatory dla obiektów API w ModelSDK")]
    public static class ProductHelper
    {
        private static int _maxProductNameLength = 2000;

        public static void Validate(Produkt product)
        {
            if (product == null)
            {
                throw new ArgumentNullException(nameof(product));
            }

            // Whitespace-only names count as missing, so only non-blank names reach the length
            // check.
            if (string.IsNullOrWhiteSpace(product.Nazwa))
            {
                throw new MissingObjectValidationException(nameof(Produkt.Nazwa), $"Product ID:{product.Id} Name is missing");
            }

            // A name of exactly 2000 characters passes; 2001 throws, reporting the product Id and
            // the actual length.
            if (product.Nazwa.Length > _maxProductNameLength)
            {
                throw new TooLongValidationException(contextId: $"{product.Id}",
                                                         contextIdName: nameof(Produkt.Nazwa),
                                                        description: $"Lenght of property is: {product.Nazwa.Length}. Max allowed length is: {_maxProductNameLength}.");
            }
        }
    }
}
