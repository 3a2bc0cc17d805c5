using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Pozycja dokumentu z ERP w warstwie logiki.
    /// </summary>
    public class DokumentyPozycje : IPozycjaDokumentuBll
    {
        public long DokumentId { get; set; }
    }
}
