/*
 * Lists kinds of displayed data with explicit values, so stored numbers stay fixed even if members
 * are reordered.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypWyswietlanychDanych
    {

        Adresy = 1,
        FormularzWypelniony = 10,
        LimitySubkont = 20,
        Mpk = 30,
        Subkonta = 40,
        GrupySubkont = 50,
        SzablonyAkceptacji = 60,
        RaportySql = 70
    }
}
