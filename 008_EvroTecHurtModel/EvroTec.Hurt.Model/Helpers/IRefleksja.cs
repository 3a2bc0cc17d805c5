using System;
using System.Collections.Generic;

namespace EvroTec.Hurt.Model.Helpers
{
    /// <summary>
    /// Wyszukiwanie typów w zestawach załadowanych do procesu.
    /// </summary>
    public interface IRefleksja
    {
        /// <summary> Nieabstrakcyjne klasy dziedziczące po typie bazowym (albo implementujące interfejs). </summary>
        List<Type> PobierzListeKlasDziedziczacychPo(Type typBazowy);
    }
}
