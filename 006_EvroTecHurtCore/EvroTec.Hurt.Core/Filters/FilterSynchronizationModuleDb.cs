using System;
using System.Collections.Generic;
using System.Linq;
using EvroTec.Hurt.Core.Contracts.Filters;

namespace EvroTec.Hurt.Core.Filters
{
    /// <summary>
    /// Warunki na moduły synchronizacji (tabela SynchronizationModule) zbierane jako fragment WHERE z parametrami;
    /// typy modułów sprawdzane są po odczycie (Typy).
    /// </summary>
    public class FilterSynchronizationModuleDb : IFilterSynchronizationModuleDb
    {
        private readonly List<string> warunki = new List<string>();

        public Dictionary<string, object> Parametry { get; } = new Dictionary<string, object>();

        /// <summary> Dozwolone typy modułów; null - każdy typ. </summary>
        public HashSet<Type> Typy { get; private set; }

        /// <summary> " WHERE ..." z zebranych warunków albo pusty tekst. </summary>
        public string Where => warunki.Count == 0 ? "" : " WHERE " + string.Join(" AND ", warunki);

        public IFilterSynchronizationModuleDb FilterById(long id)
        {
            return FilterByIds(new[] { id });
        }

        public IFilterSynchronizationModuleDb FilterByIds(long[] ids)
        {
            var nazwy = ids.Select(id =>
            {
                string nazwa = "id" + Parametry.Count;
                Parametry[nazwa] = id;
                return "@" + nazwa;
            }).ToList();
            warunki.Add(nazwy.Any() ? $"Id IN ({string.Join(", ", nazwy)})" : "0 = 1");
            return this;
        }

        /// <summary> Aktywne i nieusunięte. </summary>
        public IFilterSynchronizationModuleDb OnlyActive()
        {
            warunki.Add("Active = 1 AND Deleted = 0");
            return this;
        }

        public IFilterSynchronizationModuleDb FiletByTypes(HashSet<Type> types)
        {
            Typy = types;
            return this;
        }
    }
}
