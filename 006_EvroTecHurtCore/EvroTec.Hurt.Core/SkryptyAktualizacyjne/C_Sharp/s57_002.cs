/*
 * Delegates the whole update to the resolved form script provider's
 * SetFallbackValueForDocumentItemFilledFields; the dbContext argument is not passed on.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.Core.DostepDane;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Core.Contracts.Providers.Form;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s57_002 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            Model48.Dependency.Resolver.Resolve<IFormCsharpUpdateScriptsProvider>().SetFallbackValueForDocumentItemFilledFields();
        }
    }
}
