/*
 * Checks a basket address with TNT's town and postcode lookup, inherited from TNT_KlasaBazowa. It
 * builds XML from the address, sends it through the connection, and treats any deserialized
 * SearchResults as a match.
 */
using EvroTec.Hurt.Core.BLL.Interfejsy;
using EvroTec.Hurt.Core.ModelBLL.Interfejsy;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Core.BLL.WalidatoryAdresow;

[FriendlyName("TNT")]
public class TNTZewnetrznyWalidatorAdresow : KlasyBazowe.TNT_KlasaBazowa, IZewnetrznyWalidatorAdresow
{
    public TNTZewnetrznyWalidatorAdresow()
    {
    }

    public TNTZewnetrznyWalidatorAdresow(IZewnetrznePolaczenie zewnetrznePolaczenie) : base(zewnetrznePolaczenie)
    {

    }

    public bool PoprawnyAdres(IKoszykiBLL koszyk, out string komunikat)
    {
        komunikat = null;
        // Without configured credentials or without an address, the check is skipped and the
        // address passes.
        if (!ZewnetrznePolaczenie.UstawionoDaneDoPolaczenia() || koszyk?.Adres == null)
        {
            return true;
        }

        var requestBody = ZbudujXmlaZAdresem(koszyk.Adres);

        var odpowiedz = ZewnetrznePolaczenie.WykonajRequest(requestBody);
        var miasta = DeserializujOdpowiedz<SearchResults>(odpowiedz);

        // Only a null deserialization result fails; the content of the results is not inspected.
        var poprawny = miasta != null;

        if (!poprawny)
        {
            komunikat = "Proszę poprawić adres wybrany w koszyku. Nie zgadza się kod pocztowy względem wpisanego państwa i miasta.";
        }
        
        return poprawny;
    }
}
