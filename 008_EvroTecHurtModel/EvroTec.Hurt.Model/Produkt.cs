namespace EvroTec.Hurt.Model
{
    public class Produkt
    {
        public long Id { get; set; }

        public string Nazwa { get; set; }
    }
}
