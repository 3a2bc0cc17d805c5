namespace EvroTec.Hurt.Core.BLL.Interfejsy
{
    /// <summary>
    /// Połączenie z usługą zewnętrzną: wysyła żądanie i zwraca odpowiedź jako tekst.
    /// </summary>
    public interface IZewnetrznePolaczenie
    {
        string WykonajRequest(object obiektDoWyslania);

        /// <summary> Czy w ustawieniach podano dane logowania do usługi. </summary>
        bool UstawionoDaneDoPolaczenia();
    }
}
