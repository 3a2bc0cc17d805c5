using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers.Translation;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model48.Dependency;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_007 : ISkryptAktualizujacy
    {
        private readonly ITranslationCSharpScriptProvider _translationCSharpScriptProvider =
            Resolver.Resolve<ITranslationCSharpScriptProvider>();

        public void Uruchom(IQueryWrapper dbContext)
        {
            // Refreshes translation phrases only for the DocumentsListOnlyTemplate place. The
            // query wrapper is not passed on.
            _translationCSharpScriptProvider.UpdateTranslatationPhraseByPlaceOfPhrase(MiejsceFrazy.DocumentsListOnlyTemplate);
        }
    }
}
