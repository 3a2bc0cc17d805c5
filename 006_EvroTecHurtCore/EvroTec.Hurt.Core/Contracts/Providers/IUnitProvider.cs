/*
 * Declares unit reads: a string dictionary filtered by key and value, a filtered UnitDto array
 * through an Action on IFilterJednostkaDb, and a single UnitDto by long id for a language.
 */
#region

using System;
using System.Collections.Generic;
using EvroTec.Hurt.Core.Contracts.Filters.Unit;
using EvroTec.Hurt.Model.Contracts.DTOs;

#endregion

namespace EvroTec.Hurt.Core.Contracts.Providers;

public interface IUnitProvider
{
    Dictionary<string, string> GetAllUnitsDictionary(List<string> keyFilter, string valueFilter);

    UnitDto[] GetFilteredUnits(Action<IFilterJednostkaDb> filter, int languageId);

    UnitDto GetUnit(long id, int languageId);
}
