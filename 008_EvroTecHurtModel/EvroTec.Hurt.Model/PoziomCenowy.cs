/*
 * Names a price level by integer Id; IConfigBLL keeps these in an int-keyed dictionary.
 */
namespace EvroTec.Hurt.Model
{
    public class PoziomCenowy
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }
    }
}
