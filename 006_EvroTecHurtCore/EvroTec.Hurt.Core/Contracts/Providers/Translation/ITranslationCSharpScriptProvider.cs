/*
 * Declares one update of translation phrases, selected by a MiejsceFrazy value.
 */
namespace EvroTec.Hurt.Core.Contracts.Providers.Translation
{
    using EvroTec.Hurt.Model.Enums;

    public interface ITranslationCSharpScriptProvider
    {
        void UpdateTranslatationPhraseByPlaceOfPhrase(MiejsceFrazy placeOfThePhrase);
    }
}
