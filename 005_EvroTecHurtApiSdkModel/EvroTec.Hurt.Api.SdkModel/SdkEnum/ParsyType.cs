/*
 * Two members, KlientParser 0 and TowarParser 1, numbered by declaration order.
 */
namespace EvroTec.Hurt.Api.SdkModel.SdkEnum
{
    public enum ParsyType
    {
        KlientParser,
        TowarParser
    }
}
