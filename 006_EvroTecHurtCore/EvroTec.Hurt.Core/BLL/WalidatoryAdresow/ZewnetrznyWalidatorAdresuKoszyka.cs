/*
 * Cart rule that checks the cart address with a validator type chosen by the administrator. When
 * the cart has an address, a new validator is created from the stored type and asked whether the
 * address is valid. On failure its message is sent as an error and the rule returns false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka.PolaSystemowe;
using EvroTec.Hurt.Core.BLL.ZadaniaDlaZamowienia;
using EvroTec.Hurt.Core.Helper.Slowniki;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.AtrybutyKlas;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.WalidatoryAdresow
{
    /// <summary>
    /// Reguła koszyka sprawdzająca adres koszyka wybranym zewnętrznym walidatorem (IConfigBLL.ZewnetrzneWalidatoryAdresow);
    /// niepoprawny adres daje komunikat walidatora i blokuje finalizację koszyka. Koszyk bez adresu nie jest sprawdzany.
    /// </summary>
    [FriendlyName("Zewnętrzny walidator adresu koszyka")]
    public class ZewnetrznyWalidatorAdresuKoszyka : RegulaCalegoKoszyka, IZewnetrznyWalidatorAdresuKoszyka, IZadaniePoFinalizacji
    {
        /// <summary>
        /// Holds a type, not an instance; the admin picks it from SlownikWalidatorowAdresu, and
        /// Required makes it mandatory.
        /// </summary>
        [FriendlyName("Walidator adresu")]
        [WidoczneListaAdmin]
        [PobieranieSlownika(typeof(SlownikWalidatorowAdresu))]
        [Required]
        public Type Walidator { get; set; }

        public override bool Wykonaj(IKoszykiBLL koszyk, IKlient zadajacy)
        {
            if (koszyk.Adres == null)
            {
                return true;
            }

            // A fresh instance is built on every call, so the type needs a public parameterless
            // constructor and must implement IZewnetrznyWalidatorAdresow, or the cast throws.
            var walidator = (IZewnetrznyWalidatorAdresow)Activator.CreateInstance(Walidator);
            if (walidator.PoprawnyAdres(koszyk, out var komunikat))
            {
                return true;
            }

            WyslijWiadomosc(komunikat, KomunikatRodzaj.Blad);
            return false;
        }
    }
}
