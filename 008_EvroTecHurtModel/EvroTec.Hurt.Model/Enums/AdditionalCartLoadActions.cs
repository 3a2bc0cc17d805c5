/*
 * Optional cart loading steps; the values 1 and 10 leave zero unnamed, so default is unlabelled.
 */
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Enums
{
    public enum AdditionalCartLoadActions
    {
        [FriendlyName("Wczytywanie adresów")] LoadAddress = 1,
        [FriendlyName("Wczytywanie individualizacji")] LoadIndividualization = 10
    }
}
