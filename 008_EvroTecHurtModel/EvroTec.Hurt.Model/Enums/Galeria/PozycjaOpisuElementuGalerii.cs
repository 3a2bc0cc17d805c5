/*
 * Places a gallery element's description: values 0–6 put it on the photo at one of seven spots,
 * and 7–10 put it below the photo, aligned left, centred, right or justified.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums.Galeria
{
    public enum PozycjaOpisuElementuGalerii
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
        NaZdjeciuPrawyDolnyRog = 6,
        /// <summary>
        /// PodZdjeciem (7) is the left-aligned variant. Values 7–10 have no counterpart in
        /// GalleryMasonryElementDescriptionPosition, so casting one of them to that enum yields an
        /// unnamed value.
        /// </summary>
        [FriendlyName("Pod zdjęciem - tekst do lewej")]
        PodZdjeciem = 7,
        [FriendlyName("Pod zdjęciem - tekst wyśrodkowany")]
        PodZdjeciemTekstWysrodkowany = 8,
        [FriendlyName("Pod zdjęciem - tekst do prawej")]
        PodZdjeciemTekstDoPrawej =9,
        [FriendlyName("Pod zdjęciem - tekst wyjustowany")]
        PodZdjeciemTekstWyjustowany = 10,
    }
}
