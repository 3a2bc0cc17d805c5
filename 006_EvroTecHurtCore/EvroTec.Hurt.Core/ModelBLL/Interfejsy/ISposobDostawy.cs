using EvroTec.Hurt.Model.Enums;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Sposób dostawy dostępny dla koszyka.
    /// </summary>
    public interface ISposobDostawy
    {
        /// <summary> Id produktu, którym koszt dostawy trafia na zamówienie. </summary>
        long IdProduktu { get; }

        ProduktBazowy ProduktDostawy { get; }

        string OpisDostawy { get; }

        DodatkowyParametrSposobuDostawy DodatkowyParametrSposobuDostawy { get; }

        string Komunikat { get; }

        PokazywanieKomunikatu KomunikatPozycja { get; }

        /// <summary> Koszt dostawy netto dla koszyka. </summary>
        decimal WyliczCene(IKlient zadajacy, IKoszykiBLL koszyk);
    }
}
