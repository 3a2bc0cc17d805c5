/*
 * A plain product-set record with an int id, a name and a symbol, filled through its setters.
 */
namespace EvroTec.Hurt.Model
{
    public class ProductSet
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Symbol { get; set; }

        public ProductSet() { }
    }
}
