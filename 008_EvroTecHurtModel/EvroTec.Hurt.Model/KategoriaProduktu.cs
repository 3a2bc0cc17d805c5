namespace EvroTec.Hurt.Model
{
    public class KategoriaProduktu
    {
        public long Id { get; set; }

        public int GrupaId { get; set; }

        public bool CzyMaDzieci { get; set; }
    }
}
