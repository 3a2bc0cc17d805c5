using EvroTec.Hurt.Core.ModelBLL.ZadaniaBazoweKlasy;

namespace EvroTec.Hurt.Core.Contracts.Managers
{
  /// <summary>
  /// sprawdzajJezyk defaults to true and jezykId to null, so the shortest call passes only the
  /// Zadanie.
  /// </summary>
  public interface IModuleManager
  {
    /// <summary>
    /// Zbuduje i zwróci obiek modułu stworzonego na podstawie zadnia
    /// </summary>
    /// <param name="zadanie"></param>
    /// <param name="sprawdzajJezyk"></param>
    /// <returns></returns>
    ModulStworzonyNaPodstawieZadania ZbudujeObiektModuluZZadania(Zadanie zadanie, bool sprawdzajJezyk = true, int? jezykId = null);
  }
}
