/*
 * Extra delivery-method parameter: Brak, InPost or PunktOdbioruQPunkt, valued 0 to 2.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum DodatkowyParametrSposobuDostawy
    {
		Brak = 0,
        InPost = 1,
        PunktOdbioruQPunkt = 2,
    }
}
