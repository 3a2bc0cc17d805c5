/*
 * Pairs a delegate with a text description, so a registry can keep a callable handler together
 * with its readable label.
 */
#region

using System;

#endregion

namespace EvroTec.Hurt.Core.Importy
{
    public class DelegataOrazJejOpis
    {
        public string OpisDelegaty { get; set; }
        public Delegate Delegata { get; set; }

        public DelegataOrazJejOpis(string opis, Delegate delegata)
        {
            OpisDelegaty = opis;
            Delegata = delegata;
        }
    }
}
