using System;
using System.Collections.Generic;
using System.Reflection;
using EvroTec.Hurt.Model.AtrybutyKlas;

namespace EvroTec.Hurt.Model.DaneObiektuAdmina
{
    /// <summary>
    /// Opis propertisa obiektu edytowanego w adminie (nazwa pola, nazwa wyświetlana z FriendlyName, typ wartości).
    /// </summary>
    public class PoleObiektu_Opis
    {
        public PoleObiektu_Opis(PropertyInfo property)
        {
            Property = property;
            AtrybutFriendlyName = property.GetCustomAttribute<FriendlyNameAttribute>(true);
        }

        public PropertyInfo Property { get; }

        public FriendlyNameAttribute AtrybutFriendlyName { get; }

        public string NazwaPola => Property.Name;

        public string NazwaWyswietlana => string.IsNullOrEmpty(AtrybutFriendlyName?.FriendlyName) ? Property.Name : AtrybutFriendlyName.FriendlyName;

        public Type TypPrzechowywanejWartosci => Property.PropertyType;

        /// <summary> Nazwa wyświetlana w innych językach (id języka, nazwa). </summary>
        public Dictionary<int, string> NazwaWyswietlanaPrzetlumaczonaNaInneJezyki { get; set; }
    }
}
