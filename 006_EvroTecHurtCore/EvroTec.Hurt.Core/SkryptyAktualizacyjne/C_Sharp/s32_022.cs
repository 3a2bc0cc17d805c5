/*
 * Hands the whole update to the resolved ICSharpUpdateScriptsDocumentProvider, passing fixed
 * counter and old and new status arguments whose meaning that provider defines.
 */
using EvroTec.Hurt.Model48.Dependency;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Providers.Document;
using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s32_022 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            Resolver.Resolve<ICSharpUpdateScriptsDocumentProvider>().UpdateDocumentStatuses(
                updateCounter: -101,
                oldStatusId: 0,
                newStatusId: 7
            );
        }
    }
}
