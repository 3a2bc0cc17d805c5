using EvroTec.Hurt.Core.Contracts.Wrappers;

namespace EvroTec.Hurt.Core.BLL.Interfejsy
{
    /// <summary>
    /// Skrypt C# aktualizujący bazę danych. Wersja skryptu zapisana jest tylko w nazwie klasy: s[major]_[minor], np. s32_005.
    /// </summary>
    public interface ISkryptAktualizujacy
    {
        /// <summary>
        /// Nadpisać, wewnątrz zawrzeć logikę skryptu.
        /// </summary>
        void Uruchom(IQueryWrapper dbContext);
    }
}
