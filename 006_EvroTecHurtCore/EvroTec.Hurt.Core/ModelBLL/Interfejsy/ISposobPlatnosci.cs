using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Sposób płatności dostępny dla koszyka.
    /// </summary>
    public interface ISposobPlatnosci
    {
        /// <summary> Id sposobu płatności w ERP. </summary>
        long? IdPlatnoscErp { get; }

        string Komunikat { get; }

        PokazywanieKomunikatu KomunikatPozycja { get; }
    }
}
