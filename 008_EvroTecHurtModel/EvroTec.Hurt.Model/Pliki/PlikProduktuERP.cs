/*
 * Product file whose name can only be set here. Setting it also stores the extension taken from
 * that name with Path.GetExtension.
 */
namespace EvroTec.Hurt.Model.Pliki
{
    public class PlikProduktuERP : PlikProduktuERPBase
    {
        public string Nazwa
        {
            set
            {
                base.Nazwa = value;
                Rozszerzenie = System.IO.Path.GetExtension(value);
            }
        }
    }
}
