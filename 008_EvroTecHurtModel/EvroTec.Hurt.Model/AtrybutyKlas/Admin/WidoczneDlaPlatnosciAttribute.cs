using System;
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Pole pokazywane tylko dla podanych providerów płatności online
    /// </summary>
    public class WidoczneDlaPlatnosciAttribute : Attribute
    {
        public ProviderPlatnosciOnline[] Providerzy { get; set; }

        public WidoczneDlaPlatnosciAttribute(ProviderPlatnosciOnline[] providerzy)
        {
            Providerzy = providerzy;
        }
    }
}
