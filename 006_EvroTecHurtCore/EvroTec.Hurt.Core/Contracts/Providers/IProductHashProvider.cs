/*
 * Declares recalculation of product hashes for all products or with tylkoDlaBrakujacychProduktow,
 * and removal of hashes of inactive products.
 */
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Contracts.Providers
{
    public interface IProductHashProvider
    {
        void PrzeliczWszystkieHasheProduktow();

        void PrzeliczHashDlaProduktow(bool tylkoDlaBrakujacychProduktow = false);

        void UsunHasheNieaktywnychProduktow();
    }
}
