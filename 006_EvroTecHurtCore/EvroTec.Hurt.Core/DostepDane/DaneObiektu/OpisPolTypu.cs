/*
 * Extension that describes a type's public instance properties as PoleObiektu_Opis objects,
 * optionally filtered. RefleksjaOpisyObiektowDostep calls it with both filters on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Model.AtrybutyKlas.Admin;
using EvroTec.Hurt.Model.DaneObiektuAdmina;

namespace EvroTec.Hurt.Core.DostepDane.DaneObiektu
{
    public static class OpisPolTypu
    {
        /// <summary>
        /// Opisy publicznych propertisów typu; tylkoZapisywalne - tylko z publicznym setterem,
        /// tylkoWidoczneWAdminie - tylko oznaczone WidoczneListaAdmin.
        /// </summary>
        public static List<PoleObiektu_Opis> PobierzPola(this Type typ, bool tylkoZapisywalne, bool tylkoWidoczneWAdminie)
        {
            // Each flag adds its filter only when it is true. GetSetMethod() without arguments
            // returns only a public setter, so properties with a private setter or no setter are
            // dropped when tylkoZapisywalne is set.
            return typ.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => !tylkoZapisywalne || x.GetSetMethod() != null)
                .Where(x => !tylkoWidoczneWAdminie || x.GetCustomAttribute<WidoczneListaAdminAttribute>(true) != null)
                .Select(x => new PoleObiektu_Opis(x))
                .ToList();
        }
    }
}
