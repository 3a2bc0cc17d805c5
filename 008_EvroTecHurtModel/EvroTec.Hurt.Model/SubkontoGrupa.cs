/*
 * Sub-account group owned by a client, with optional acceptance and limit template ids and
 * cost-centre ids.
 */
namespace EvroTec.Hurt.Model
{
    public class SubkontoGrupa
    {
        public int Id { get; set; }

        public long KlientId { get; set; }

        public int? SzablonAkceptacjiId { get; set; }

        public int? SzablonAkceptacjiPrzekrocznyLimitId { get; set; }

        public int? SzablonLimitowId { get; set; }

        public int[] MiejsceKosztowId { get; set; }
    }
}
