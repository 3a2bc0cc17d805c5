/*
 * Declares a product translation module: a settable Id plus a void method that receives the
 * products as a List.
 */
using EvroTec.Hurt.Model.Contracts.DTOs.Product;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.Contracts.Modules
{
    public interface ITranslateProductsModule
    {
        void TranslateProducts(List<Model.Produkt> productsToTranslate);
        int Id { get; set; }
    }
}
