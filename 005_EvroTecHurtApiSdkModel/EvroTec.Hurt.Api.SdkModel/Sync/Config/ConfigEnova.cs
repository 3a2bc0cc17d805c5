namespace EvroTec.Hurt.Api.SdkModel.Sync.Config
{
    /// <summary>
    /// Settings for the enova provider, added on top of the shared connection, document, image and
    /// language options in ConfigSyncBase.
    /// </summary>
    public class ConfigEnova : ConfigSyncBase
    {
        /// <summary>
        /// Pole dokumentu, na którym ma się opierać synchro importując dokumenty z bazy danych.
        /// </summary>
        public string EnovaPoleDoPobieraniaZDokumentow { get; set; }
        
        /// <summary>
        /// Pole pozycji dokumentu, do którego synchro zapisuje uwagi do pozycji dokumentu.
        /// </summary>
        public string EnovaPoleDoZapisywaniaUwagNaPozycjiDokumentu { get; set; }

        public string EnovaPole2DoZapisywaniaUwagNaPozycjiDokumentu { get; set; }

        /// <summary>
        /// Ścieżka tymczasowa, w której tworzone są wydruki PDF dokumentów.
        /// </summary>
        public string EnovaTymczasowaSciezkaPDF { get; set; }

        /// <summary>
        /// SQL'owy warunek do pobierania widocznych produktów.
        /// </summary>
        public string EnovaSqlDoPobieraniaWidocznychProduktow { get; set; }

        public string EnovaPoleDoPobieraniaZDokumentow2 { get; set; }

        public string EnovaPoleDoZapisuPlatnikaDokumentu { get; set; }
        
        /// <summary>
        /// Czy zamówienia są zapisywane do bufora.
        /// </summary>
        public bool EnovaZamowieniaBufor { get; set; }
        
        /// <summary>
        /// Nazwa firmy w bazie enova.
        /// </summary>
        public string NazwaFirmy { get; set; }

        /// <summary>
        /// Off unless a configuration sets it.
        /// </summary>
        public bool EnovaLadujExtensiony { get; set; }

        /// <summary>
        /// False by default, so quantities are left as ordered unless a configuration turns this
        /// on.
        /// </summary>
        public bool EnovaAdjustOrderItemQuantityToStockState { get; set; } = false;
    }
}
