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

        void Create(LanguageDto language);
    }
}
