/*
 * A delivery-method parameter made of the long key and string value from ParametrModulu plus one
 * DodatkowyParametrSposobuDostawy value. The constructor sets all three.
 */
using EvroTec.Hurt.Model.Enums;

namespace EvroTec.Hurt.Model
{
    public class ParametrySposobuDostawy : ParametrModulu<long, string>
    {
        public ParametrySposobuDostawy(long klucz, string wartosc, DodatkowyParametrSposobuDostawy dodatkowyParametr)
        {
            Klucz = klucz;
            Wartosc = wartosc;
            DodatkowyParametr = dodatkowyParametr;
        }

        public DodatkowyParametrSposobuDostawy DodatkowyParametr { get; set; }
    }
}
