namespace EvroTec.Hurt.Model
{
    public class Magazyn
    {
        public int Id { get; set; }

        public string Symbol { get; set; }

        public string Nazwa { get; set; }

        /// <summary> Magazyn, z którego domyślnie realizowane są zamówienia. </summary>
        public bool MagazynRealizujacy { get; set; }
    }
}
