/*
 * A payment group with id, name, banks, image and main bank id, all held as strings.
 */
namespace EvroTec.Hurt.Model.OnlinePayments
{
    public class GrupaPlatnosci
    {
        public string id { get; set; }

        public string name { get; set; }

        public string banks { get; set; }

        public string img { get; set; }

        public string main_bank_id { get; set; }
    }
}
