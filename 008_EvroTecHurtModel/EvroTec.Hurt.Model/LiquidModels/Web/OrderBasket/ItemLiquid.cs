/*
 * Declares an empty class with no properties or methods.
 */
namespace EvroTec.Hurt.Model.LiquidModels.Web.OrderBasket
{
    public class ItemLiquid
    {
    }
}
