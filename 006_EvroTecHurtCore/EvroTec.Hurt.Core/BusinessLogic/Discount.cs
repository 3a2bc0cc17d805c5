using EvroTec.Hurt.Core.Contracts.BusinessLogic;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BusinessLogic
{
    /// <summary>
    /// Rabaty klienta: gradacje (poziomy cen zależne od ilości) są częścią cen płaskich klienta, więc po zmianie koszyka
    /// usuwane są zapamiętane ceny płaskie klienta.
    /// </summary>
    public class Discount : IDiscount
    {
        private readonly ICacheBll cache;

        public Discount(ICacheBll cache)
        {
            this.cache = cache;
        }

        public void WyczyscGradacjePoZmianieKoszyka(IKlient klient)
        {
            cache.UsunGdzieKluczRozpoczynaSieOd(cache.GetCacheKey<FlatCeny>(klient.Id));
        }
    }
}
