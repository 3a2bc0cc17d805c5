namespace EvroTec.Hurt.Model
{
    public class Cecha
    {
        public long Id { get; set; }

        public string Nazwa { get; set; }

        /// <summary> Id atrybutu, do którego należy cecha. </summary>
        public int AtrybutId { get; set; }
    }
}
