namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Dokument klienta: dokument z ERP (Id &gt; 0) lub zamówienie z platformy
    /// </summary>
    public class DokumentBazowy
    {
        /// <summary>
        /// Check the sign before treating this as an ERP document id.
        /// </summary>
        public long Id { get; set; }
    }
}
