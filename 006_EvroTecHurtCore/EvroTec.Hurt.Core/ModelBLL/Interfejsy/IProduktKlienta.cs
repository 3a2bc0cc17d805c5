using System.Collections.Generic;
using EvroTec.Hurt.Model;
using EvroTec.Hurt.Model.Contracts.DTOs.Individualizaction;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Produkt widziany przez konkretnego klienta.
    /// </summary>
    public interface IProduktKlienta
    {
        IndividualizationDto[] IndiwidualizacjeProduktu { get; }

        long Id { get; }

        IList<JednostkaProduktu> Jednostki { get; }

        JednostkaProduktu JednostkaPodstawowa { get; }

        decimal IloscMinimalna { get; }

        bool WymaganeOz { get; }

        decimal? OpZbiorczeIloscWOpakowaniu { get; }

        bool Widoczny { get; }

        /// <summary> Czy produkt ma którąkolwiek z podanych cech. </summary>
        bool PosiadaCechy(long[] cechy);
    }
}
