/*
 * Chooses whether a product attachment's id goes before or after its file name, joined by a
 * separator, as the two FriendlyName patterns show.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum ProductAttachmentIdLocation
    {
        [FriendlyName("Przed nazwą załącznika - '{id}{separator}nazwa-zalacznika.pdf'")]
        BeforeFileName,
        [FriendlyName("Po nazwie załącznika - 'nazwa-zalacznika{separator}{id}.pdf'")]
        AfterFileName
    }
}
