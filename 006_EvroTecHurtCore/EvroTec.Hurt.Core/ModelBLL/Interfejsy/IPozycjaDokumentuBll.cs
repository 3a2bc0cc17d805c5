namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Pozycja dokumentu (dokumentu z ERP lub zamówienia)
    /// </summary>
    public interface IPozycjaDokumentuBll
    {
        long DokumentId { get; }
    }
}
