using System.Collections.Generic;
using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Stany magazynowe produktów: rezerwacje po złożeniu zamówienia i partie.
    /// </summary>
    public interface IProduktyStanBll
    {
        void AktualizujStany(Zamowienie zamowienie, List<ZamowieniaProduktyBLL> zamowioneProdukty);

        void UsunPartie(HashSet<long?> idPartii);
    }
}
