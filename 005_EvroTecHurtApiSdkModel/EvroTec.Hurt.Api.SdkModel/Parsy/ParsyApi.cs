/*
 * Pairs a ParsyType and a target Field with a list of ERP field names and a default value.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Parsy
{
    public class ParsyApi
    {
        public ParsyType ParsyType { get; set; }

        /// <inheritdoc cref="ProductFeatureField"/>
        public string Field { get; set; }

        public string[] ErpFieldNames { get; set; }

        public string DefaultFieldValue { get; set; }
    }
}
