namespace EvroTec.Hurt.Model
{
    public class KategoriaProduktu
    {
    }
}
