using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core
{
    /// <summary>
    /// Pozycja zamówienia w warstwie logiki.
    /// </summary>
    public class ZamowieniaProduktyBLL : IPozycjaDokumentuBll
    {
        public long DokumentId { get; set; }
    }
}
