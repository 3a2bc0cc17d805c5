using EvroTec.Hurt.Core.ModelBLL.Interfejsy;

namespace EvroTec.Hurt.Core.BLL.Interfejsy
{
    /// <summary>
    /// Zewnętrzny walidator adresu koszyka (np. kurier sprawdzający kod pocztowy); wybierany w ustawieniach platformy.
    /// </summary>
    public interface IZewnetrznyWalidatorAdresow
    {
        /// <summary> Czy adres koszyka jest poprawny; gdy nie, komunikat mówi dlaczego. </summary>
        bool PoprawnyAdres(IKoszykiBLL koszyk, out string komunikat);
    }
}
