using EvroTec.Translator.Model.Contract.Enum;

namespace EvroTec.Translator.Client.Interface
{
    /// <summary>
    /// Klient serwisu tłumaczeń EvroTec Translator.
    /// </summary>
    public interface IEvrotecTranslatorClient
    {
        /// <summary> Kod kultury (np. "pl-PL") odpowiadający językowi tłumacza. </summary>
        string GetCultureCode(Language language);
    }
}
