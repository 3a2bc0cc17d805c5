// Stands in for the EvroTec Translator client library's contract (EvroTec.Translator.Client.Interface.IEvrotecTranslatorClient):
// only the member the platform calls. No implementation: the translation modules built on TranslateDataBase are not in the tree.
using EvroTec.Translator.Model.Contract.Enum;

namespace EvroTec.Translator.Client.Interface
{
    public interface IEvrotecTranslatorClient
    {
        /// <summary> Kod kultury (np. "de-DE") języka tłumacza. </summary>
        string GetCultureCode(Language language);
    }
}
