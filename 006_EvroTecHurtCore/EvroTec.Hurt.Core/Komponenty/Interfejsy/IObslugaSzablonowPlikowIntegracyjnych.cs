using EvroTec.Hurt.Model;

namespace EvroTec.Hurt.Core.Komponenty.Interfejsy
{
    /// <summary>
    /// Wyszukiwanie szablonów plików integracyjnych (Views\Integracja\...) na dysku
    /// </summary>
    public interface IObslugaSzablonowPlikowIntegracyjnych
    {
        PlikIntegracjiSzablon[] PobierzListeSzablonowPlikowIntegracji();

        void SetFilesPath(string[] sciezkaDoZaladowaniaSzablonow);
    }
}
