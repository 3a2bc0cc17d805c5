/*
 * Describes a unit by string Id and Name, a Primary flag and a decimal Quantity.
 */
namespace EvroTec.Hurt.Model.Api.Entity
{
    public class UnitApi
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public bool Primary { get; set; }
        public decimal Quantity { get; set; }
    }
}
