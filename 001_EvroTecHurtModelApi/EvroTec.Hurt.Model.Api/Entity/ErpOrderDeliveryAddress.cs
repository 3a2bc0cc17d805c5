/*
 * Declares an entity class that has no fields, properties or methods.
 */
namespace EvroTec.Hurt.Model.Api.Entity
{
    public class ErpOrderDeliveryAddress
    {
    }
}
