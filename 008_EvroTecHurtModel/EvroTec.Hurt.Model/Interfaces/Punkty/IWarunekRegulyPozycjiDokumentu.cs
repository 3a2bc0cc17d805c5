using EvroTec.Hurt.Model.Contracts.DTOs.Document;

namespace EvroTec.Hurt.Model.Interfaces.Punkty
{
    /// <summary>
    /// Warunek reguły punktowej sprawdzany na pozycji dokumentu.
    /// </summary>
    public interface IWarunekRegulyPozycjiDokumentu
    {
        bool SpelniaWarunek(DocumentProductDto pozycja, DocumentDto dokument, IKlient zadajacy);
    }
}
