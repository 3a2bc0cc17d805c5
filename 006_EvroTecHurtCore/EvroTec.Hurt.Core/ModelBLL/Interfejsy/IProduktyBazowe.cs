namespace EvroTec.Hurt.Core.ModelBLL.Interfejsy
{
    /// <summary>
    /// Produkty bazowe platformy.
    /// </summary>
    public interface IProduktyBazowe
    {
        /// <summary> Czy produkt można dodać do koszyka; jeśli nie, podaje powód. </summary>
        bool MoznaDodacDoKoszyka(IProduktKlienta produkt, out string komunikat, out bool prawdopodobnieProblemIndywidualizacji);
    }
}
