/*
 * Members take implicit values starting at zero, so the default value is Unknown.
 */
namespace EvroTec.Hurt.Model.Api
{
    public enum ApiBasketAdditionalPropertyType
    {
        Unknown,
        Bool,
        Select,
        Text,
        Date,
        Files,
        PaczkomatCode
    }
}
