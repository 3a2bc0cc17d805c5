/*
 * Describes a product taken into the warehouse: its id, code, name, barcode and stock quantity as
 * a decimal. It has only an empty constructor, so all fields are set through setters.
 */
namespace EvroTec.Hurt.Model
{
    public class ProduktPrzyjetyNaMagazyn
    {
        public long ProduktId { get; set; }
        public string KodProduktu { get; set; }
        public string NazwaProduktu { get; set; }
        public string KodKreskowy { get; set; }
        public decimal Stan { get; set; }

        public ProduktPrzyjetyNaMagazyn()
        {

        }
    }
}
