using System;
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Model.AtrybutyKlas.Admin
{
    /// <summary>
    /// Pole pokazywane tylko dla podanych systemów ERP
    /// </summary>
    public class WidoczneTylkoDlaERPAttribute : Attribute
    {
        public ERPProviderzy[] ProvideryErp { get; set; }

        public WidoczneTylkoDlaERPAttribute(params ERPProviderzy[] provideryErp)
        {
            ProvideryErp = provideryErp;
        }
    }
}
