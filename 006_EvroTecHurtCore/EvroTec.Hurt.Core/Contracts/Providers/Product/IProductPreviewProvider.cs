/*
 * Declares one query: a price-for-unit preview for a client product, built from a control config
 * and a language id.
 */
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Contracts.DTOs.Product.Preview;

namespace EvroTec.Hurt.Core.Contracts.Providers.Product
{
    public interface IProductPreviewProvider
    {
        ProductPriceForUnitPreview GetProductPriceForUnitPreview(IProduktKlienta clientProduct,
            ProductPriceForUnitControlConfig config, int languageId);
    }
}
