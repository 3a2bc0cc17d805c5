using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Contracts.DTOs.Document;
using EvroTec.Hurt.Model.Interfaces;

namespace EvroTec.Hurt.Model.Moduly.RegulyPunktowe
{
    /// <summary>
    /// Rule evaluated separately for every position, with the whole document and the requesting
    /// client available as context.
    /// </summary>
    public abstract class RegulaPunktowaPozycjiDokumentu : RegulaPunktowaBaza
    {
        /// <summary> Funkcja ta jest odpowiedzialna za wyliczenie punktów dla pozycji. </summary>
        public abstract decimal WyliczPunkty(DocumentProductDto pozycjaWyliczna, DocumentDto dokumentNaKtorymJestPozycja, decimal punktyPoprzednieReguly, ClientLightDto requestingClient);
    }
}
