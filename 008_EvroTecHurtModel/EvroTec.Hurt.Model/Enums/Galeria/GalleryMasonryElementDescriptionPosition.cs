/*
 * Places a masonry gallery element's description on its photo: top centre, top-left, top-right,
 * centred, bottom centre, bottom-left or bottom-right, numbered 0 to 6.
 * PozycjaOpisuElementuGalerii begins with the same seven names, numbers and labels, so these
 * values keep their meaning when cast between the two by integer.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Galeria
{
    public enum GalleryMasonryElementDescriptionPosition
    {
        [FriendlyName("Na zdjęciu - góra - tekst wyśrodkowany")]
        NaZdjeciuGora = 0,
        [FriendlyName("Na zdjęciu - góra - lewy róg")]
        NaZdjeciuLewyGornyRog = 1,
        [FriendlyName("Na zdjęciu - góra - prawy róg")]
        NaZdjeciuPrawyGornyRog = 2,
        [FriendlyName("Na zdjęciu - wyśrodkowane w pionie i poziomie")]
        NaZdjeciuSrodek = 3,
        [FriendlyName("Na zdjęciu - dół - tekst wyśrodkowany")]
        NaZdjeciuDol = 4,
        [FriendlyName("Na zdjęciu - dół - lewy róg")]
        NaZdjeciuLewyDolnyRog = 5,
        [FriendlyName("Na zdjęciu - dół - prawy róg")]
        NaZdjeciuPrawyDolnyRog = 6
    }
}
