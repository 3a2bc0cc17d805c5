namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Kategoria produktów w grupie kategorii.
    /// </summary>
    public class KategoriaProduktu
    {
        public string Nazwa { get; set; }

        public Grupa Grupa { get; set; }

        public long Id { get; set; }

        public int GrupaId { get; set; }

        public bool CzyMaDzieci { get; set; }
    }
}
