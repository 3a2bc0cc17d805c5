/*
 * Declares a class with no members, so its instances hold no data.
 */
namespace EvroTec.Hurt.Model.Contracts.DTOs.Basket
{
    public class BasketBrief
    {
    }
}
