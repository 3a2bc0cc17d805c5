/*
 * Maps each public instance property name of a type to a display label taken from
 * FriendlyNameAttribute, falling back to the property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.Helpers
{
    public static class RefleksjaExt
    {
        /// <summary> Publiczne propertisy typu: nazwa propertisa -> nazwa z FriendlyName (gdy jej brak, nazwa propertisa). </summary>
        public static Dictionary<string, string> PobierzSlownikPolZPrzyjaznymiNazwami(Type typ)
        {
            // Grouping by name leaves one entry when a derived class hides a base property with
            // new. Without it, ToDictionary would throw on the duplicate key.
            return typ.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .GroupBy(x => x.Name)
                .ToDictionary(x => x.Key, x =>
                {
                    var nazwa = x.First().GetCustomAttribute<FriendlyNameAttribute>(true)?.FriendlyName;
                    return string.IsNullOrEmpty(nazwa) ? x.Key : nazwa;
                });
        }
    }
}
