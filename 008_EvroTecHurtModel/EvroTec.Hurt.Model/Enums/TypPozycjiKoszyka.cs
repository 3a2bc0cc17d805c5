/*
 * Enumeration of sixteen basket position kinds with implicit values 0 to 15 in declaration order,
 * so inserting or reordering members shifts every later value.
 */
namespace EvroTec.Hurt.Model.Enums
{
    public enum TypPozycjiKoszyka
    {
        Standardowy,
        Produkt,
        ProduktHandlowy,
        ProduktZOfertyKlienta,
        ProduktZeStrony,
        ProduktJezykaOpisowEdycjaPozycji,
        ProduktJezykaOpisowEdycjaProduktu,
        IndywidualizacjaMiary,
        Uslugi,
        Broszura,
        Punkty,
        Kupon,
        Wartosc,
        RegulaKoszykowa,
        GratisowyModulKoszykowy,
        GratisDodanyDlaBonu
    }
}
