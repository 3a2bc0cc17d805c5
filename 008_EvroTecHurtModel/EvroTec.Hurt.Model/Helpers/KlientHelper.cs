using EvroTec.Hurt.Model.Contracts.DTOs.Client;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.Helpers
{
    /// <summary>
    /// Helper dla modelu klienta
    /// </summary>
    public static class KlientHelper
    {
        /// <summary>
        /// Sprawdzenie czy jest to pozycja dla klienta zalogowanego
        /// </summary>
        /// <param name="klient">Klient</param>
        public static AccesLevel PobierzPoziomDostepu(this ClientLightDto klient)
        {
            // Id 0 marks an anonymous client. Any other Id, including a negative one, counts as
            // logged in.
            if (klient.Id != 0)
            {
                return AccesLevel.Zalogowani;
            }
            else
            {
                return AccesLevel.Niezalogowani;
            }
        }
    }
}
