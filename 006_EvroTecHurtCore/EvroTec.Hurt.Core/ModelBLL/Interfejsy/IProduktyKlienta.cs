using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Produkty widziane przez klienta.
    /// </summary>
    public interface IProduktyKlienta
    {
        /// <summary> Id produktów, które klient faktycznie może kupić. </summary>
        HashSet<long> PobierzIdProduktowRzeczywiscieDostepnychDlaKlienta(IKlient klient);

        Dictionary<long, IProduktKlienta> PobieranieProduktowKlienta_jakoSlownik(IKlient klient, int jezykId);

        /// <summary> Uzupełnia jednostki produktu (z przelicznikami) na podstawie jednostek platformy (Id - jednostka). </summary>
        void UzupelnijJednostkiZPrzelicznikiemDlaProduktu(ProduktKlienta produkt, Dictionary<long, UnitDto> jednostki);
    }
}
