using System.Collections.Generic;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Zamienniki produktów (jedno- i dwustronne) z tabeli ProduktyZamienniki
    /// </summary>
    public interface IZamiennikiDostep
    {
        HashSet<long> PobierzProduktyZzamiennikami();

        HashSet<long> PobierzZamiennikiDlaProduktu(TypProduktuDoWiswietlania typ, ProduktBazowy produkt);
    }
}
