namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Pobieranie plików z adresu url
    /// </summary>
    public interface IPobieraniePlikow
    {
        byte[] PobierzPlik(string url);

        string PobierzPlikTekstowyDopasowujacKodowanie(string url);
    }
}
