/*
 * Lists the values available for one ParsyType.
 */
using EvroTec.Hurt.Api.SdkModel.SdkEnum;

namespace EvroTec.Hurt.Api.SdkModel.Parsy
{
    public  class ParsyOptionsApi
    {
        public ParsyType ParsyType { get; set; }

        public string[] AvailableValues { get; set; }
    }
}
