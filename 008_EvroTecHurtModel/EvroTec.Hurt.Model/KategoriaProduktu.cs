namespace EvroTec.Hurt.Model
{
    /// <summary>
    /// Kategoria produktów w grupie kategorii.
    /// </summary>
    public class KategoriaProduktu
    {
        public string Nazwa { get; set; }

        public Grupa Grupa { get; set; }
    }
}
