/*
 * Sets what clicking a gallery element does: nothing (0, the default), show a full-size preview
 * (1), or open the element's link in a new tab (2) or the same tab (3).
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Galeria
{
    public enum EfektKliknieciaNaElementGalerii
    {
        [FriendlyName("Brak efektu")]
        BrakEfektu=0,
        
        [FriendlyName("Pokaż podgląd elementu galerii w pełnym rozmiarze")]
        PokazFancybox = 1,

        [FriendlyName("Otwórz link ustawiony na elemencie galerii w nowej karcie")]
        OtworzLinkElementuGaleriiWNowejKarcie =2,

        [FriendlyName("Otwórz link ustawiony na elemencie galerii w tej samej karcie")]
        OpenSelf = 3,
    }
}
