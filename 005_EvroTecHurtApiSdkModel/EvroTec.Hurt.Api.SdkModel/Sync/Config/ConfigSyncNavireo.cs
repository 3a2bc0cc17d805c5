namespace EvroTec.Hurt.Api.SdkModel.Sync.Config
{
    /// <summary>
    /// Derives from ConfigSubiekt, so every Subiekt setting applies to Navireo as well.
    /// </summary>
    public class ConfigNavireo : ConfigSubiekt
    {
        /// <summary>
        /// Id dokumentu definiowalnego
        /// </summary>
        public int? NavireoIdDokumentuDefinowalnego { get; set; }

        /// <summary>
        /// Okresla czy nowe adresy maja byc importowane
        /// </summary>
        public bool NavireoImportujNoweAdresy { get; set; }
    }
}
