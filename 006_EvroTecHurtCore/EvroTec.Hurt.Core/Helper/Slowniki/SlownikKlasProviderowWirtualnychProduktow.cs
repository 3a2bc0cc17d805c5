/*
 * Offers the provider classes for virtual products: the inherited listing of derived classes gets
 * its base type here and its reflection helper through the constructor.
 */
using System;
using EvroTec.Hurt.Core.BLL.WirtualneProduktyProvidery;
using EvroTec.Hurt.Core.Helper.Slowniki.Bazowe;
using EvroTec.Hurt.Model.Helpers;

namespace EvroTec.Hurt.Core.Helper.Slowniki
{
    /// <summary>
    /// Typy dostawców produktów wirtualnych do wyboru w ustawieniu ProviderProduktyWirtualne.
    /// </summary>
    public class SlownikKlasProviderowWirtualnychProduktow : SlownikKlasDziedziczacychPoBaza
    {
        /// <summary>
        /// The reflection helper is passed to the base class unchanged.
        /// </summary>
        public SlownikKlasProviderowWirtualnychProduktow(IRefleksja refleksja) : base(refleksja)
        {
        }

        protected override Type TypBazowy => typeof(ProduktyWirtualneProvider);
    }
}
