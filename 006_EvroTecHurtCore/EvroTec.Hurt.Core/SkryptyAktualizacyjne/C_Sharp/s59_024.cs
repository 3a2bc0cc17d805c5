/*
 * Delegates this update step entirely to the form update-scripts provider, which repairs invalid
 * fallback values of document select-list form fields.
 */
using System.Data.Common;
using log4net;
using ServiceStack.Text.Jsv;
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.Contracts.Managers;
using EvroTec.Hurt.Core.Contracts.Providers.Form;
using EvroTec.Hurt.Core.Contracts.Wrappers;
using EvroTec.Hurt.UnityDependencyResolver;

namespace EvroTec.Hurt.Core.SkryptyAktualizacyjne.C_Sharp
{
    public class s59_024 : ISkryptAktualizujacy
    {
        public void Uruchom(IQueryWrapper dbContext)
        {
            var cSharpUpdateScriptsProvider = Resolver.Resolve<IFormCsharpUpdateScriptsProvider>();

            cSharpUpdateScriptsProvider.UpdateDocumentSelectListFieldInvalidFallbackValues();
        }
    }
}
