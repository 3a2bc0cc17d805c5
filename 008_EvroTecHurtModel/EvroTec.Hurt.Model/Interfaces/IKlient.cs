using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Interfaces
{
    public interface IKlient
    {
        long Id { get; }

        int JezykId { get; }

        string Nazwa { get; }

        string Email { get; }

        int? PoziomCenowyId { get; }

        string MagazynDomyslny { get; }

        string[] DostepneMagazyny { get; }

        /// <summary> Główne konto nadrzędne subkonta (dla konta głównego - ono samo). </summary>
        IKlient Subkonta_GlowneKontoNadrzedne();

        /// <summary> Miejsca kosztów dostępne dla subkonta (Id - nazwa). </summary>
        Dictionary<int, string> Subkonta_DostepneMiejscaKosztow { get; }
    }
}
