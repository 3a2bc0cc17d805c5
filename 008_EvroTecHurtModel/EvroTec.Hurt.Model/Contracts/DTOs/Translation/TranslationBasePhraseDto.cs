/*
 * Holds one original phrase for translation, with its id and the place where it appears.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Contracts.DTOs.Translation
{
    /// <summary>
    /// Frazy oryginalne
    /// </summary>
    public class TranslationBasePhraseDto
    {
        public long Id { get; set; }
        public string Phrase { get; set; }
        public MiejsceFrazy PlaceOfThePhrase { get; set; }
    }
}
