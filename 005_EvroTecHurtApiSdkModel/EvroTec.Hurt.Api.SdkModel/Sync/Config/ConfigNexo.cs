using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Config
{
    /// <summary>
    /// Settings for the nexo provider, added on top of the shared options in ConfigSyncBase.
    /// </summary>
    public class ConfigNexo : ConfigSyncBase
    {
        public bool NexoWlaczBlokadeCeny { get; set; }
        
        /// <summary>
        /// Typ rabatu z cennikow dodatkowych
        /// </summary>
        public RabatTyp? NexoTypRabatu_zCennikowDodatkowych { get; set; }
        
        /// <summary>
        /// Czy ustawiac cene przed rabatem
        /// </summary>
        public bool NexoUstawiajCenePrzedRabatem { get; set; }

        /// <summary>
        /// Null unless configured.
        /// </summary>
        public string NexoPoleProduktuWKtorymZapisanyJestMagazynNaJakiZapisaCPozycje { get; set; }
    }
}
