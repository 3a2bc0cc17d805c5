using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Kontekst bieżącego żądania (język, klient, koszyk) przekazywany do providerów.
    /// </summary>
    public interface IEvrotecHelper
    {
        LanguageDto AktualnyJezyk { get; }

        IKlient AktualnyKlient { get; }

        KoszykBll AktualnyKoszyk { get; }

        /// <summary> Adres IP, z którego przyszło żądanie. </summary>
        string IpAddress { get; }
    }
}
