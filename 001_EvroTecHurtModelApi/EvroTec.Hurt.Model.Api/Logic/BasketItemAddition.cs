/*
 * Carries a string Key, a decimal Quantity and a string UnitId.
 */
namespace EvroTec.Hurt.Model.Api.Logic
{
    public class BasketItemAddition
    {
        public string Key { get; set; }
        public decimal Quantity { get; set; }
        public string UnitId { get; set; }
    }
}
