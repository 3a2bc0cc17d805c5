using EvroTec.Hurt.Model.TypeConverter;

namespace EvroTec.Hurt.Model
{
    public class FlatCeny
    {
        public WartoscLiczbowa CenaHurtowaNetto { get; set; }

        public WartoscLiczbowa CenaHurtowaBrutto { get; set; }
    }
}
