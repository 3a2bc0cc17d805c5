namespace EvroTec.Hurt.Api.SdkModel.Sync.Config
{
    /// <summary>
    /// Settings for the ILUO provider, added on top of ConfigSyncBase. It carries its own ERP login
    /// and password in IluoErpLogin and IluoErpPassword, next to the inherited ERPLogin and
    /// ERPHaslo. For IluoLeadTimeDays, a value of 3 puts the delivery date three days after today.
    /// The default 0 gives today.
    /// </summary>
    public class ConfigIluo : ConfigSyncBase
    {
        /// <summary>
        /// Czy synchro ILUO uzywa API Dispatch
        /// </summary>
        public bool IluoApiUseDispatchApi { get; set; }

        /// <summary>
        /// Port na ktory wystawione jest API Iluo
        /// </summary>
        public int IluoApiServerPort { get; set; }
        
        /// <summary>
        /// Liczba dni dodawana do dzisiejszej daty przy wyznaczaniu daty realizacji zamowienia
        /// </summary>
        public int IluoLeadTimeDays { get; set; }

        /// <summary>
        /// Adres serwera API Iluo
        /// </summary>
        public string IluoApiServer { get; set; }
        
        /// <summary>
        /// Login do API ILUO
        /// </summary>
        public string IluoApiUsername { get; set; }
        
        /// <summary>
        /// Token do API ILUO
        /// </summary>
        public string IluoApiToken { get; set; }
        
        /// <summary>
        /// Login do systemu ERP
        /// </summary>
        public string IluoErpLogin { get; set; }
        
        /// <summary>
        /// Hasło do systemu ERP
        /// </summary>
        public string IluoErpPassword { get; set; }
        
        /// <summary>
        /// Format raportu
        /// </summary>
        public string IluoReportFormat { get; set; }
        
        /// <summary>
        /// Parametry raportu
        /// </summary>
        public string IluoReportParameters { get; set; }
        
        /// <summary>
        /// Nazwa pola dodatkowego z widocznoscia klienta
        /// </summary>
        public string IluoClientVisibilityAdditionalFieldName { get; set; }
    }
}
