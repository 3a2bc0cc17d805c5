using EvroTec.Hurt.Core.BLL.Interfejsy.AkcjeKoszyka;
using EvroTec.Hurt.Core.ModelBLL;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.BLL.RegulyKoszyka
{
    /// <summary>
    /// Moduł przekroczonych stanów: pozycja, której ilość przekracza łączny stan produktu, blokuje finalizację koszyka.
    /// Gdy moduł jest włączony, koszyk informuje też o przekroczonych stanach przy dodawaniu produktów.
    /// </summary>
    public class PrzekroczoneStany : RegulaPozycjiKoszyka, IModulStartowy
    {
        public override bool Wykonaj(KoszykPozycje pozycja, IKoszykiBLL koszyk, IKlient zadajacy)
        {
            if (pozycja.IloscWJednostcePodstawowej <= pozycja.Produkt.IloscLaczna)
            {
                return true;
            }

            WyslijWiadomosc("Przekroczono stan produktu {0}", KomunikatRodzaj.Ostrzezenie, pozycja.Produkt.Nazwa);
            return false;
        }
    }
}
