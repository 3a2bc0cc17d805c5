/*
 * Database parameter keys with spaced values 1, 10, 30 and 50.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum ParametryBazy
	{
        Wersja=1,
        WersjaCsharp=10,
        DataOdswierzeniaIndeksowWyszukiwaniaProduktow = 30,
        SystemVersionNumber = 50,
    }
}
