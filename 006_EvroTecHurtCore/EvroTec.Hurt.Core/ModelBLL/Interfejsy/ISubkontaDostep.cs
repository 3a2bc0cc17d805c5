using EvroTec.Hurt.Model.Interfaces;
using EvroTec.Hurt.Model.Interfaces.Modele;
using System.Collections.Generic;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Subkonta: akceptacja koszyków i limity.
    /// </summary>
    public interface ISubkontaDostep
    {
        bool WyslijKoszykDoAkceptacji(KoszykBll koszyk, IKlient aktualnyKlient);

        void UsunAkceptacjeKoszyka(long idKoszyka);

        void WyczyscCacheLimityKlienta(long idKlienta, IKlient aktualnyKlient, IKlient aktualnyPrzedstawiciel);

        bool MoznaFinalizowacKoszykPrzezLimity(IKoszykiBLL koszyki, IKlient zadajacy);

        IKlient PobierzGlowneKontoNadrzedne(IKlient klient);

        Dictionary<int, string> PobierzDostepneMiejscaKosztow(IKlient aktualnyKlient);

        /// <summary> Limity zakupowe klienta z jego szablonu limitów; null, gdy go nie ma. </summary>
        ILimityKlienta PobierzLimity(IKlient klient);
    }
}
