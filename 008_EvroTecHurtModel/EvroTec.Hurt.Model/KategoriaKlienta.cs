/*
 * Plain data holder for a client category: a numeric id, a name and a group text.
 */
namespace EvroTec.Hurt.Model
{
    public class KategoriaKlienta
    {
        public int Id { get; set; }

        public string Nazwa { get; set; }

        public string Grupa { get; set; }
    }
}
