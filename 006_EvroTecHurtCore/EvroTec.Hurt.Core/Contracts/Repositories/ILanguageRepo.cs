using System.Collections.Generic;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    /// <summary>
    /// Języki platformy (tabela Jezyk).
    /// </summary>
    public interface ILanguageRepo
    {
        IEnumerable<LanguageDto> GetAll();

        /// <summary> Dodaje język i wpisuje mu Id nadane przez bazę. </summary>
        void Create(LanguageDto language);
    }
}
