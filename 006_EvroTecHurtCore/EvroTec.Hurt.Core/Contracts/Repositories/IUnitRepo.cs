/*
 * Reads units, either all without a language or filtered or singly for a language, and updates one
 * unit for a language.
 */
using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters.Unit;
using EvroTec.Hurt.Model.Contracts.DTOs;

namespace EvroTec.Hurt.Core.Contracts.Repositories
{
    public interface IUnitRepo
    {
        List<UnitDto> GetAllUnits();
        UnitDto[] GetFilteredUnits( Action<IFilterJednostkaDb> filter, int languageId );
        UnitDto GetUnit( long id, int languageId );
        void UpdateUnit( UnitDto unit, int languageId );
    }
}
