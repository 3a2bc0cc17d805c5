using System.Collections.Generic;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Sync.Connector
{
    /// <summary> Domyślne mapowanie konfigurowalnych pól klienta i towaru na pola ERP. </summary>
    public interface ISyncFieldHelper
    {
        /// <summary>
        /// The outer key is the parser kind, KlientParser or TowarParser.
        /// </summary>
        Dictionary<ParsyType, Dictionary<string, string>> PobierzPolaDomyslneDlaKonfigurowalnychPol();
    }
}
