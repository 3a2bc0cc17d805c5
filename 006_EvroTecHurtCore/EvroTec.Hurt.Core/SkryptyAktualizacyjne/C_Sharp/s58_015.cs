/*
 * Resolves the form update-script provider from the dependency resolver and runs its
 * UpdateDocumentSelectListFieldInvalidFallbackValues step once.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s58_015 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            var formCsharpUpdateScriptsProvider = EvroTec.Hurt.Model48.Dependency.Resolver.Resolve<IFormCsharpUpdateScriptsProvider>();
            formCsharpUpdateScriptsProvider.UpdateDocumentSelectListFieldInvalidFallbackValues();
        }
    }
}
